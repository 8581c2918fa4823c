// Unity engine stand-in: AudioListener, the game's volume.
namespace UnityEngine{
public  class AudioListener{
public  static float volume=1;
}
}
