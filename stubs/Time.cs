// Unity engine stand-in: Time, the physics step and the engine clock.
using System;
using System.Collections.Generic;
namespace UnityEngine{
public  class Time{
public  static float deltaTime=0.02f;
public  static float time;
public  static List<Tuple<float,Action,object>> invokes=new List<Tuple<float,Action,object>>();

// The host moves the clock on one physics step and runs the Invokes that fall due.
public static  void Step(){
		time+=deltaTime;
		foreach(Tuple<float,Action,object> due in invokes.FindAll(i=>i.Item1<=time+0.001f)){
			invokes.Remove(due);
			due.Item2();
		}
	}
}
}
