// Unity engine stand-in: Animation; a clip plays for 1 s of the clock.
namespace UnityEngine{
public  class Animation:Component{
public  string clip;
public  float end;

public virtual  void Play(string animation){
		clip=animation;
		end=Time.time+1;
	}

public virtual  bool IsPlaying(string animation){
		return clip==animation&&Time.time<end-0.001f;
	}

public virtual  void Stop(){
		end=0;
	}
}
}
