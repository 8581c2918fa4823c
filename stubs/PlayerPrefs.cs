// Unity engine stand-in: PlayerPrefs, saved in a small file (path) so that they last from one
// start to the next; a missing key reads 0 or "".
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace UnityEngine{
public  class PlayerPrefs{
public  static string path="prefs.txt";

static Dictionary<string,string> Load(){
		return File.Exists(path)?File.ReadAllLines(path).Select(l=>l.Split('\t')).ToDictionary(p=>p[0],p=>p[1]):new Dictionary<string,string>();
	}

public static  string GetString(string key){
		string value;
		return Load().TryGetValue(key,out value)?value:"";
	}

public static  void SetString(string key,string value){
		Dictionary<string,string> prefs=Load();
		prefs[key]=value;
		File.WriteAllLines(path,prefs.Select(p=>p.Key+"\t"+p.Value));
	}

public static  int GetInt(string key){
		int value;
		int.TryParse(GetString(key),out value);
		return value;
	}

public static  void SetInt(string key,int value){
		SetString(key,value.ToString());
	}
}
}
