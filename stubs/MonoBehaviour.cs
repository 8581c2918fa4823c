// Unity engine stand-in: MonoBehaviour, a script on a GameObject.
namespace UnityEngine{
public  class MonoBehaviour:Component{
public  bool enabled=true;

// Calls the named method once the engine clock has moved on by delay seconds.
public virtual  void Invoke(string methodName,float delay){
		Time.invokes.Add(System.Tuple.Create<float,System.Action,object>(Time.time+delay,()=>GetType().GetMethod(methodName).Invoke(this,null),(this,methodName)));
	}

public virtual  void CancelInvoke(string methodName){
		Time.invokes.RemoveAll(i=>i.Item3.Equals((this,methodName)));
	}
}
}
