using UnityEngine;
[System.Serializable]
public  class Cultivate:MonoBehaviour{
public  bool isCultivating;

public  HullMachineController HullController;

public virtual  void OnTriggerStay(Collider other){
		// The plough cultivates while the field touches it and it is lowered.
		if(other.CompareTag("Field"))
			isCultivating=HullController.isHullDown;
	}

public virtual  void OnTriggerExit(Collider other){
		if(other.CompareTag("Field"))
			isCultivating=false;
	}
}
