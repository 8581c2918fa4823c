// Unity engine stand-in: Debug.Log writes to standard error.
namespace UnityEngine{
public  class Debug{
public static  void Log(object message){
		System.Console.Error.WriteLine(message);
	}
}
}
