// Unity engine stand-in: Quaternion, a rotation that is only copied.
namespace UnityEngine{
public  struct Quaternion{
}
}
