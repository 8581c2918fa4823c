// Unity engine stand-in: GameObject, an object of the loaded scene.
using System.Collections.Generic;
namespace UnityEngine{
public  class GameObject{
public  static List<GameObject> sceneObjects=new List<GameObject>();
public  string name;
public  string tag;
public  bool activeSelf=true;
public  Transform transform;
public  List<Component> components=new List<Component>();

public GameObject(string name){
		this.name=name;
		transform=AddComponent<Transform>();
		sceneObjects.Add(this);
	}

public virtual  void SetActive(bool value){
		activeSelf=value;
	}

public virtual  T AddComponent<T>() where T:Component,new(){
		T component=new T();
		component.gameObject=this;
		components.Add(component);
		return component;
	}

public virtual  T GetComponent<T>() where T:Component{
		return (T)components.Find(c=>c is T);
	}

public virtual  bool CompareTag(string value){
		return tag==value;
	}

public static  GameObject FindGameObjectWithTag(string value){
		// Any tag with no active object gives null here; Unity throws when the tag is not defined
		// at all.
		return sceneObjects.Find(g=>g.activeSelf&&g.tag==value);
	}

public static  implicit operator bool(GameObject g){
		return g!=null;
	}
}
}
