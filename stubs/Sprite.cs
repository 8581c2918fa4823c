// Unity engine stand-in: Sprite, a blank image.
namespace UnityEngine{
public  class Sprite{
}
}
