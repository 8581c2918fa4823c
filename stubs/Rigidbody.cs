// Unity engine stand-in: Rigidbody, an object's physics settings.
namespace UnityEngine{
public  class Rigidbody:Component{
public  bool isKinematic;
public  bool useGravity=true;
public  Vector3 velocity;
}
}
