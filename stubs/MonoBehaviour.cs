// Unity engine stand-in: MonoBehaviour, a script on a GameObject.
namespace UnityEngine{
public  class MonoBehaviour:Component{
public  bool enabled=true;

// Calls the named method once the engine clock has moved on by delay seconds.
public virtual  void Invoke(string methodName,float delay){
		Time.invokes.Add(System.Tuple.Create<float,System.Action>(Time.time+delay,()=>GetType().GetMethod(methodName).Invoke(this,null)));
	}
}
}
