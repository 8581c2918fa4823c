// The start: an example host playing the Unity engine's part; it builds the scenes from the game's
// classes and turns typed commands (shared/JOBS.md) into clicks, typing, contacts and physics steps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Plays the engine one scene at a time. Load empties these statics before each scene is built,
/// except menu, which keeps the last menu's objects so their state can still be read after Play
/// leaves the menu.
/// </summary>
public  class Program{
public  static MainMenuUI menu;
public  static GamePlayController game;
public  static HullMachineController hull;
// The object that holds each handler's button; other handlers' buttons are always on the screen.
public  static Dictionary<string,GameObject> buttons=new Dictionary<string,GameObject>();
/// <summary>
/// Holds the objects that touch has put in contact and leave has not removed. Touching the same tag
/// twice adds the object twice, so it gets two OnTriggerStay calls a step.
/// </summary>
public  static List<GameObject> touching=new List<GameObject>();

public static  void Main(){
		BuildMenu();
		Show();
		string line;
		while((line=Console.ReadLine())!=null){
			try{
				Do(line);
			}catch(Exception e){
				// Reflection wraps a script's exception in an outer one, so the inner message is
				// printed when there is one. A command with a word missing is reported the same
				// way, and the loop goes on.
				Console.WriteLine("cannot: "+(e.InnerException??e).Message);
			}
			Show();
		}
	}

/// <summary>
/// Each tagged object gets a Collider, because Contact hands the scripts the other object's
/// Collider.
/// </summary>
static GameObject NewObject(string name,string tag=null,bool active=true){
		GameObject g=new GameObject(name);
		g.tag=tag;
		if(tag!=null)
			g.AddComponent<Collider>();
		g.SetActive(active);
		return g;
	}

/// <summary>
/// Uses reflection to fill each named public field with a new object of the same name. A name that
/// is not a public field throws.
/// </summary>
static void Wire(object script,params string[] fields){
		foreach(string f in fields)
			script.GetType().GetField(f).SetValue(script,NewObject(f));
	}

/// <summary>
/// The engine clock Time.time is not reset, so the timings in each scene count from when that scene
/// was built.
/// </summary>
static void Load(){
		GameObject.sceneObjects.Clear();
		Time.invokes.Clear();
		touching.Clear();
		buttons.Clear();
		Application.levelToLoad=null;
		game=null;
		hull=null;
	}

/// <summary>
/// Collects Text and Toggle too, and ignores the enabled flag.
/// </summary>
static List<MonoBehaviour> Scripts(){
		return GameObject.sceneObjects.Where(g=>g.activeSelf).SelectMany(g=>g.components).OfType<MonoBehaviour>().ToList();
	}

/// <summary>
/// Only public methods are found, and a script without the method is skipped, so Awake, Start and
/// FixedUpdate reach just the scripts that define them.
/// </summary>
static void Call(MonoBehaviour script,string method,params object[] args){
		script.GetType().GetMethod(method)?.Invoke(script,args);
	}

/// <summary>
/// Every Awake runs before any Start. The script list is taken again for Start, so a script whose
/// object was switched on by an Awake also gets Start.
/// </summary>
static void Begin(){
		foreach(string method in new[]{"Awake","Start"})
			foreach(MonoBehaviour script in Scripts())
				Call(script,method);
	}

public static  void BuildMenu(){
		Load();
		menu=NewObject("MainMenu").AddComponent<MainMenuUI>();
		Wire(menu,"Setting","SOn","SOff","NameField","EnterNameFullScreen","loading","ContinueBtn");
		menu.InputText=menu.NameField.AddComponent<Text>();
		menu.InputTextFullScreen=menu.EnterNameFullScreen.AddComponent<Text>();
		menu.HelloNameText=NewObject("HelloNameText").AddComponent<Text>();
		menu.soundToggle=menu.Setting.AddComponent<Toggle>();
		menu.GameSounds=NewObject("Sounds").AddComponent<SoundController>();
		menu.GameSounds.ButtonAudioSource=menu.GameSounds.gameObject.AddComponent<AudioSource>();
		buttons["ContinueClick"]=menu.ContinueBtn;
		buttons["NameController"]=menu.NameField;
		buttons["FullScreenNameController"]=buttons["Cross"]=menu.EnterNameFullScreen;
		buttons["BackClick"]=menu.Setting;
		Begin();
	}

public static  void BuildGamePlay(){
		Load();
		game=NewObject("GamePlay").AddComponent<GamePlayController>();
		game.Levels=Enumerable.Range(1,9).Select(i=>new LevelInfo{doesHull=true,Field=NewObject("Field"+i,"Field",false),MinHullTime=10}).ToArray();
		game.MapPoints=Enumerable.Range(0,15).Select(i=>NewObject("MapPoint"+i,null,false)).ToArray();
		game.Arrows=Enumerable.Range(0,8).Select(i=>NewObject("Arrow"+i,null,false)).ToArray();
		game.ObjectiveText=NewObject("ObjectiveText").AddComponent<Text>();
		game.LevelComplete=NewObject("LevelComplete",null,false);
		hull=NewObject("Plough").AddComponent<HullMachineController>();
		Wire(hull,"Machines","Tractor","HullAttacher","HullConnector","close","open","hullAttachBtn","hullUpDownBtn","statusBarControll","statusBar","DestroyParticl");
		hull.HullMachine=hull.gameObject;
		hull.HullMachine.AddComponent<Rigidbody>();
		hull.HullMachine.transform.parent=hull.Machines.transform;
		hull.HullAttacher.AddComponent<Animation>();
		hull.Tractor.AddComponent<Rigidbody>();
		hull.TrHandler=hull.Tractor.AddComponent<TracterHandler>();
		hull.TimerController=NewObject("Timer").AddComponent<Timer>();
		hull.cultivatedImage=new Sprite();
		hull.gController=game;
		NewObject("Hitch","TAttacher");
		NewObject("Stone","rawMaterial");
		NewObject("Cultivator","Cultivator").AddComponent<Cultivate>().HullController=hull;
		buttons["HullAttachBtnClick"]=hull.hullAttachBtn;
		buttons["HullUpDownClick"]=hull.hullUpDownBtn;
		Begin();
	}

/// <summary>
/// Objects from a scene that Load cleared never count, even if they are still active.
/// </summary>
static bool Shown(string what,GameObject holder){
		if(holder.activeSelf&&GameObject.sceneObjects.Contains(holder))
			return true;
		Console.WriteLine(what+" is not on the screen: nothing happens");
		return false;
	}

// A field touches the cultivator; the hitch and stones touch the plough.
static void Contact(GameObject other,string method){
		GameObject at=other.CompareTag("Field")?GameObject.FindGameObjectWithTag("Cultivator"):hull.gameObject;
		// Every script on the receiving object gets the call.
		foreach(MonoBehaviour script in at.components.OfType<MonoBehaviour>())
			Call(script,method,other.GetComponent<Collider>());
	}

static float Number(string s){
		return float.Parse(s,CultureInfo.InvariantCulture);
	}

static void Steps(string seconds){
		// Turns seconds into whole physics steps: 0.48 s at 0.02 s a step gives 24, and 2.2 s
		// gives 110. A time under half a step gives none.
		for(int i=(int)Math.Round(Number(seconds)/Time.deltaTime);i>0;i--){
			// Each step first moves the clock and runs the due Invokes, then calls every
			// FixedUpdate, then repeats each contact.
			Time.Step();
			foreach(MonoBehaviour script in Scripts())
				Call(script,"FixedUpdate");
			foreach(GameObject other in touching)
				Contact(other,"OnTriggerStay");
		}
	}

public static  void Do(params string[] lines){
		foreach(string line in lines){
			string[] words=line.Split(' ');
			switch(words[0]){
			case "click":
				// The first active script with a public method of that name handles the click. Its
				// holder is the mapped button, or else the script's own object.
				MonoBehaviour script=Scripts().FirstOrDefault(s=>s.GetType().GetMethod(words[1])!=null)??throw new Exception("no "+words[1]+" here");
				if(Shown(words[1],buttons.GetValueOrDefault(words[1])??script.gameObject))
					Call(script,words[1]);
				break;
			case "type":
				// The words after the field name are joined back with single spaces, so a typed
				// name can contain spaces.
				Text text=(Text)typeof(MainMenuUI).GetField(words[1]).GetValue(menu);
				if(Shown(words[1],text.gameObject))
					text.text=string.Join(" ",words.Skip(2));
				break;
			case "toggle":
				if(Shown("the sound toggle",menu.soundToggle.gameObject)){
					menu.soundToggle.isOn=words[1]=="on";
					menu.SoundToggleClick();
				}
				break;
			case "touch":
				GameObject other=GameObject.FindGameObjectWithTag(words[1])??throw new Exception("nothing is tagged "+words[1]);
				touching.Add(other);
				Contact(other,"OnTriggerStay");
				break;
			case "leave":
				// If no touched object has that tag, Contact gets null and Main reports the error.
				other=touching.Find(g=>g.CompareTag(words[1]));
				touching.Remove(other);
				Contact(other,"OnTriggerExit");
				break;
			case "drive":
				// The tractor's forward speed is set only for the given seconds and then zeroed,
				// so a later wait stands still.
				Rigidbody tractor=hull.Tractor.GetComponent<Rigidbody>();
				tractor.velocity=new Vector3(0,0,Number(words[1]));
				Steps(words[2]);
				tractor.velocity=new Vector3(0,0,0);
				break;
			case "wait":
				Steps(words[1]);
				break;
			}
			// Only GamePlay is built after the command ends. Any other requested name stays
			// pending until the next Load.
			if(Application.levelToLoad=="GamePlay")
				BuildGamePlay();
		}
	}

public static  void Show(){
		List<GameObject> shown=GameObject.sceneObjects.FindAll(g=>g.activeSelf);
		Console.WriteLine("shown: "+string.Join(" ",shown.Select(g=>g.name)));
		foreach(Text text in shown.SelectMany(g=>g.components).OfType<Text>().Where(t=>t.enabled&&t.text!=""))
			Console.WriteLine(text.gameObject.name+": "+text.text);
		Console.WriteLine("volume: "+AudioListener.volume);
		if(hull==null)
			return;
		Rigidbody body=hull.HullMachine.GetComponent<Rigidbody>();
		Animation anim=hull.HullAttacher.GetComponent<Animation>();
		Transform particle=hull.DestroyParticl.transform.parent;
		Console.WriteLine("plough under "+hull.HullMachine.transform.parent.gameObject.name+(body.isKinematic?", frozen":", settling")+(hull.isHullDown?", down":"")
			+", animation "+(anim.IsPlaying(anim.clip)?anim.clip:"none")+", status bar "+hull.statusBar.transform.localScale.x
			+", particle at "+(particle==null?"none":particle.gameObject.name));
	}
}
