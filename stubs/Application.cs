// Unity engine stand-in: Application.LoadLevel records the scene asked for; the host loads it
// when the current command ends.
namespace UnityEngine{
public  class Application{
public  static string levelToLoad;

public static  void LoadLevel(string name){
		levelToLoad=name;
	}
}
}
