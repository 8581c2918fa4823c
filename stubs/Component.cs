// Unity engine stand-in: Component, a part of a GameObject.
namespace UnityEngine{
public  class Component{
public  GameObject gameObject;

public virtual  bool CompareTag(string value){
		return gameObject.CompareTag(value);
	}
}
}
