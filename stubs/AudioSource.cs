// Unity engine stand-in: AudioSource counts its plays; there is no sound.
namespace UnityEngine{
public  class AudioSource:Component{
public  int played;

public virtual  void Play(){
		played++;
	}
}
}
