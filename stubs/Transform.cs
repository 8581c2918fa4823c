// Unity engine stand-in: Transform, an object's parent and pose.
namespace UnityEngine{
public  class Transform:Component{
public  Transform parent;
public  Vector3 position;
public  Quaternion rotation;
public  Vector3 localScale=new Vector3(1,1,1);
}
}
