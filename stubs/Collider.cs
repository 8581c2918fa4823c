// Unity engine stand-in: Collider, what a trigger contact reports.
namespace UnityEngine{
public  class Collider:Component{
}
}
