/*
 * Lets the player hitch a plough implement to a tractor, raise and lower it, and track ploughing
 * progress toward a level goal. The trigger callbacks show the attach button when the tractor's
 * attacher is near. HullAttachBtnClick toggles between parenting the implement to the attacher and
 * releasing it back to physics. HullUpDownClick plays the lowering or raising animation, and
 * DownCutter marks the implement down once lowering has played. In hull levels, FixedUpdate adds
 * up tractor travel while a Cultivate component reports cultivating, updates the status bar
 * through FarmStatus and schedules completion once.
 */
using UnityEngine;

[System.Serializable]
public  class HullMachineController:MonoBehaviour{
public  GameObject HullMachine;

public  GameObject HullAttacher ;

public  GameObject close ;

public  GameObject open;

 /// <summary>
 /// True while the implement is parented to the attacher; it gates the trigger callbacks and picks
 /// which branch the attach button runs.
 /// </summary>
 private bool isHullAttach;

/// <summary>
/// Becomes true only 0.8 s after lowering starts (via DownCutter), and is cleared as soon as
/// raising starts or the implement is detached.
/// </summary>
public  bool isHullDown;

public  GameObject Tractor;

public  GameObject Machines;

public  GameObject hullAttachBtn;

public  GameObject hullUpDownBtn;

public  GameObject HullConnector ;

public  GamePlayController gController;

public  TracterHandler TrHandler;

public  GameObject statusBar ;

public  GameObject statusBarControll;

public  Sprite cultivatedImage;

/// <summary>
/// Bar progress, truncated from PloughedDistance on each physics step.
/// </summary>
private  int CurrentFarmStatus ;

/// <summary>
/// Sum of tractor speed times step time while cultivating; for example, 5 units/s over 0.02 s steps
/// adds 0.1 per step.
/// </summary>
private  float PloughedDistance;

/// <summary>
/// The bar's full value; in hull levels it is replaced by the level's MinHullTime.
/// </summary>
private  float MaxFarmStatus = 100;

private  bool isHullCompleted;

public  Timer TimerController;

public  GameObject DestroyParticl;

public virtual  void Start(){
		close.SetActive(false);
		open.SetActive(false);
		isHullAttach = false;

		isHullDown = false;
		hullAttachBtn.SetActive(false);
		hullUpDownBtn.SetActive(false);
		HullConnector.SetActive(false);
		// Gravity lets the implement settle first, and HullTankReset freezes it half a second
		// later.
		HullMachine.GetComponent<Rigidbody>().isKinematic = false;
		HullMachine.GetComponent<Rigidbody>().useGravity = true;
		statusBarControll.SetActive(false);
		Invoke("HullTankReset", 0.5f);

		if(DestroyParticl)
		DestroyParticl.SetActive(false);
		// In hull levels the field is shown, the bar starts at zero width and its full value comes
		// from MinHullTime.
		if(gController.SelectedLevelInfo.doesHull==true){
			Debug.Log("Selected Level doesHull");
			 Debug.Log(gController.SelectedLevelInfo.Field+"Field name");
			gController.SelectedLevelInfo.Field.SetActive(true);
			gController.isTruckDriveModeEnabled=true;
			CurrentFarmStatus = 0;
			MaxFarmStatus=gController.SelectedLevelInfo.MinHullTime;
			statusBar.transform.localScale = new UnityEngine.Vector3(CurrentFarmStatus, 1.0f, 1.0f);
		}
	}

/// <summary>
/// Runs on every physics step while something overlaps this trigger; the attach button and closed
/// indicator appear only while the implement is not attached and the overlapping object is tagged
/// TAttacher.
/// </summary>
public virtual  void OnTriggerStay(Collider other){
		if ((!isHullAttach) &&  other.gameObject.CompareTag("TAttacher")==true) {
			hullAttachBtn.SetActive(true);
			close.SetActive(true);
			open.SetActive(false);
			if(gController.SelectedLevelInfo.doesHull==true)
			statusBarControll.SetActive(true);
		}
		// Overlapping an object tagged rawMaterial reparents the particle object to it, so the
		// particles follow that object.
		if(other.CompareTag("rawMaterial")&&DestroyParticl)
			DestroyParticl.transform.parent=other.gameObject.transform;
	}

/// <summary>
/// Leaving the trigger hides the attach button unless the implement is attached; the close and open
/// indicators keep their state.
/// </summary>
public virtual  void OnTriggerExit(Collider other){
		if ((!isHullAttach) &&  other.gameObject.CompareTag("TAttacher")==true) {
			hullAttachBtn.SetActive(false);
			if(gController.SelectedLevelInfo.doesHull==true)
			statusBarControll.SetActive(false);
		}
	}

public virtual  void HullAttachBtnClick(){
		if (!isHullAttach) {
			isHullAttach = true;
			// Snapping to the connector's pose after parenting aligns the implement with the
			// tractor, and making the body kinematic below stops physics from pulling it away from
			// its parent.
			HullMachine.transform.parent = HullAttacher.transform;
			HullMachine.transform.position = HullConnector.transform.position;
			HullMachine.transform.rotation = HullConnector.transform.rotation;
			HullAttacher.GetComponent<Animation>().Play("HullUpAnim");
			hullUpDownBtn.SetActive(true);
			HullConnector.SetActive(true);
			HullMachine.GetComponent<Rigidbody>().isKinematic = true;
			HullMachine.GetComponent<Rigidbody>().useGravity = false;
			close.SetActive(false);
			open.SetActive(true);

			// Levels 1 and 9, read from the saved LevelNo, also update the objective text, the map
			// point and the guide arrows.
			if(gController.SelectedLevelInfo.doesHull){
				if(PlayerPrefs.GetInt("LevelNo")==1)
				{
					gController.ObjectiveText.text="Now Plough Your Field";
					gController.HideLastSelectedMapPoint();
					gController.EnableMapPointWithIndex(9);
					gController.DisableArrowsWithIndex(4);
					gController.EnableArrowWithIndex(5);
				}

				if(PlayerPrefs.GetInt("LevelNo")==9)
				{
					gController.ObjectiveText.text="Congratulations. You Have Acquired Another Land. Now Plough On Both Lands";
					gController.HideLastSelectedMapPoint();
					gController.EnableMapPointWithIndex(14);
					gController.DisableArrowsWithIndex(4);
					gController.EnableArrowWithIndex(7);
				}
			}
		}
		else {
			isHullAttach = false;
			gController.DisableArrowsWithIndex(4);
			HullMachine.transform.parent = Machines.transform;
			hullUpDownBtn.SetActive(false);
			isHullDown = false;
			if(HullAttacher.GetComponent<Animation>().IsPlaying("HullUpAnim")||HullAttacher.GetComponent<Animation>().IsPlaying("HullDownAnim"))
				HullAttacher.GetComponent<Animation>().Stop();
			HullConnector.SetActive(false);
			// Cancels a pending DownCutter, so a lowering started before detaching cannot mark the
			// implement down afterwards.
			CancelInvoke("DownCutter");

			// Gravity drops the released implement, and HullTankReset freezes it again half a
			// second later.
			HullMachine.GetComponent<Rigidbody>().isKinematic = false;
			HullMachine.GetComponent<Rigidbody>().useGravity = true;
			Invoke("HullTankReset", 0.5f);
			close.SetActive(true);
			open.SetActive(false);
		}
	}
/// <summary>
/// Freezes the implement in place and reactivates the attacher; it is scheduled half a second after
/// Start and after each detach.
/// </summary>
public virtual void HullTankReset() {
		HullMachine.GetComponent<Rigidbody>().isKinematic = true;
		HullMachine.GetComponent<Rigidbody>().useGravity = false;
		HullAttacher.SetActive(true);

	}
public virtual  void HullUpDownClick(){
		// Both branches ignore the press while either animation is still playing.
		if (!isHullDown) {
			if((!HullAttacher.GetComponent<Animation>().IsPlaying("HullDownAnim"))&&(!HullAttacher.GetComponent<Animation>().IsPlaying("HullUpAnim"))){
				HullAttacher.GetComponent<Animation>().Play("HullDownAnim");
				// isHullDown turns true only after 0.8 s, once the lowering has had time to play.
				Invoke("DownCutter", 0.8f);
			}
		} else {
			if((!HullAttacher.GetComponent<Animation>().IsPlaying("HullDownAnim"))&&(!HullAttacher.GetComponent<Animation>().IsPlaying("HullUpAnim"))){
				HullAttacher.GetComponent<Animation>().Play("HullUpAnim");
				// Raising clears the flag at once, unlike lowering, which waits for DownCutter.
				isHullDown = false;
			}	
		}	
	}

public virtual  void DownCutter(){
		isHullDown = true;

	}

public virtual  void FixedUpdate()
	{	
		if(gController.SelectedLevelInfo.doesHull==true)
		{
			Debug.Log("Fixed Update hull calling");
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this is the distance
			// the tractor covers in one physics step.
			float distance = Tractor.GetComponent<Rigidbody>().velocity.magnitude* Time.deltaTime;
			// Finds the object tagged Cultivator on every step; progress grows only while its
			// Cultivate component reports cultivating.
			Cultivate CultivateScript = GameObject.FindGameObjectWithTag("Cultivator").GetComponent<Cultivate>();
			if (CultivateScript.isCultivating) {

				if (PlayerPrefs.GetInt ("LevelNo") == 1)
					gController.DisableArrowsWithIndex (5);

				// The bar value is read before this step's distance is added, so it trails
				// PloughedDistance by one step.
				CurrentFarmStatus=(int)PloughedDistance;
				MaxFarmStatus=gController.SelectedLevelInfo.MinHullTime;
				PloughedDistance += distance;
				// Completion fires once, on the first physics step the total passes MinHullTime.
				if (!isHullCompleted && PloughedDistance > gController.SelectedLevelInfo.MinHullTime){
					isHullCompleted = true;
					gController.ObjectiveText.text = "Congratulations . . . Level Upgraded ";
					Invoke("HullGameCompleted",1f);
				}

			}
			FarmStatus ();
		}
}

/// <summary>
/// Called one second after completion, so the congratulation text shows before the completion
/// screen.
/// </summary>
public virtual  void HullGameCompleted(){
		gController.ShowGameComplete ();
	}

/// <summary>
/// Scales the bar's x axis to the progress fraction; for example, 30 of 60 gives 0.5. Once progress
/// passes the maximum, the check fails and the bar keeps its last scale; reaching the maximum
/// exactly sets the bar to 1.
/// </summary>
public virtual  void FarmStatus(){
		Debug.Log("Farm status method calling");
		if (CurrentFarmStatus <= MaxFarmStatus) {
			Debug.Log("Farm status method calling inside check");
			float statusValue = CurrentFarmStatus/ MaxFarmStatus;
			if(statusBar)
			statusBar.transform.localScale = new UnityEngine.Vector3(statusValue, 1.0f, 1.0f);
			if (CurrentFarmStatus >= MaxFarmStatus) 
				statusBar.transform.localScale = new UnityEngine.Vector3(1f, 1.0f, 1.0f);
		}
	}
}
