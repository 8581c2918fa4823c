// Unity engine stand-in: UI Text.
namespace UnityEngine.UI{
public  class Text:MonoBehaviour{
public  string text="";
}
}
