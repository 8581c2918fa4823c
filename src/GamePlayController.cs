using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public  class GamePlayController:MonoBehaviour{
public  LevelInfo[] Levels;

public  LevelInfo SelectedLevelInfo;

public  bool isTruckDriveModeEnabled;

public  Text ObjectiveText;

public  GameObject[] MapPoints;

public  GameObject[] Arrows;

public  GameObject LevelComplete;

private  GameObject lastMapPoint;

private  int levelNo;

public virtual  void Awake(){
		// A missing LevelNo reads 0: play starts on level 1, saved for the scripts that read it.
		if(PlayerPrefs.GetInt("LevelNo")==0)
			PlayerPrefs.SetInt("LevelNo",1);
		levelNo=PlayerPrefs.GetInt("LevelNo");
		SelectedLevelInfo=Levels[levelNo-1];
	}

public virtual  void EnableMapPointWithIndex(int index){
		MapPoints[index].SetActive(true);
		lastMapPoint=MapPoints[index];
	}

public virtual  void HideLastSelectedMapPoint(){
		if(lastMapPoint)
			lastMapPoint.SetActive(false);
	}

public virtual  void EnableArrowWithIndex(int index){
		Arrows[index].SetActive(true);
	}

public virtual  void DisableArrowsWithIndex(int index){
		Arrows[index].SetActive(false);
	}

public virtual  void ShowGameComplete(){
		LevelComplete.SetActive(true);
		// Saved from the level being played, so repeated calls save the same progress; the last
		// level stays the one to play.
		PlayerPrefs.SetInt("TaskNo",levelNo);
		PlayerPrefs.SetInt("LevelNo",System.Math.Min(levelNo+1,Levels.Length));
	}
}
