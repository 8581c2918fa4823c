// Unity engine stand-in: UI Toggle.
namespace UnityEngine.UI{
public  class Toggle:MonoBehaviour{
public  bool isOn;
}
}
