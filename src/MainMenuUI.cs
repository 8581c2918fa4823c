/*
 * Runs the main menu: it hides panels on start, restores the sound setting and the player name
 * from PlayerPrefs, and routes button clicks to the settings panel, the name entry and loading of
 * the GamePlay scene. Whenever the player changes the sound state or the name, the new value is
 * written back to PlayerPrefs, so the next Start restores it.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public  class MainMenuUI:MonoBehaviour{
public  SoundController GameSounds;
public  GameObject Setting ;

public  Toggle soundToggle ;

public  GameObject SOn ;

public  GameObject SOff;

public  Text InputText;

public  Text HelloNameText ;

public  GameObject NameField;

public  GameObject EnterNameFullScreen;

public  Text InputTextFullScreen;

public  GameObject loading;

public  GameObject ContinueBtn;

public virtual  void Start(){
		loading.SetActive(false);
		Setting.SetActive(false);
		HelloNameText.enabled=false;

		// A missing FirstTime key reads as 0, so on the first run it is set to 1 and ShowHelp is
		// reset to 0.
		if(PlayerPrefs.GetInt("FirstTime")==0)
		{
			PlayerPrefs.SetInt("FirstTime",1);
			PlayerPrefs.SetInt("ShowHelp",0);
		}

		// TaskNo 0 means there is no saved progress, so Continue is hidden; PlayClick writes 0
		// here too.
		if(PlayerPrefs.GetInt("TaskNo")==0)
		ContinueBtn.SetActive(false);

		InitSounds();
		InitNameController();
	}

public virtual  void InitSounds(){
		// GameSounds 0 means sound on; a missing key reads as 0, so sound starts on by default.
		if (PlayerPrefs.GetInt("GameSounds") == 0) {
			AudioListener.volume = 1;
			SOn.SetActive(true);
			SOff.SetActive(false);
			soundToggle.isOn = true;
		}
		else {
			AudioListener.volume = 0;
			SOn.SetActive(false);
			SOff.SetActive(true);
			soundToggle.isOn = false;
		}
	}

public virtual  void InitNameController(){
		EnterNameFullScreen.SetActive(false);
		Debug.Log("user name "+PlayerPrefs.GetString("UserName"));
		// With no saved name, the placeholder Player is stored and the full-screen entry prompt
		// opens.
		if(PlayerPrefs.GetString("UserName")==string.Empty)
	{
			PlayerPrefs.SetString("UserName","Player");
			EnterNameFullScreen.SetActive(true);

	}
		// While the name is still the placeholder, the inline name field stays visible; any other
		// name is greeted instead.
		if(PlayerPrefs.GetString("UserName")=="Player")
		{
			NameField.SetActive(true);
		}

		
		else{
			HelloNameText.enabled=true;
			HelloNameText.text="Hello  "+PlayerPrefs.GetString("UserName");
			NameField.SetActive(false);
		}

	}

public virtual  void Cross(){
		EnterNameFullScreen.SetActive(false);
	}

/// <summary>
/// Saves the full-screen entry as the name and swaps the inline field for the greeting; the entered
/// text is stored exactly as typed.
/// </summary>
public virtual  void FullScreenNameController(){
		if(EnterNameFullScreen.activeSelf)
			EnterNameFullScreen.SetActive(false);

		HelloNameText.enabled=true;
		HelloNameText.text="Hello  "+InputTextFullScreen.text;
		NameField.SetActive(false);

		PlayerPrefs.SetString("UserName",InputTextFullScreen.text);

	}

public virtual  void NameController(){
		HelloNameText.enabled=true;
		HelloNameText.text="Hello  "+InputText.text;
		NameField.SetActive(false);
		PlayerPrefs.SetString("UserName",InputText.text);
	}

/// <summary>
/// Starts a new game: TaskNo is reset to 0, so Continue is hidden the next time the menu opens,
/// unlike ContinueClick, which keeps the saved TaskNo.
/// </summary>
public virtual  void PlayClick(){
		if(Setting.activeSelf)
			Setting.SetActive(false);

		loading.SetActive(true);
		GameSounds. ButtonAudioSource.Play();
		Application.LoadLevel("GamePlay");
		PlayerPrefs.SetInt("TaskNo",0);
	}

public virtual  void ContinueClick() {
		if(Setting.activeSelf)
			Setting.SetActive(false);
		loading.SetActive(true);
		GameSounds.ButtonAudioSource.Play();
		Application.LoadLevel("GamePlay");
	}

public virtual  void SettingClick() {
		GameSounds. ButtonAudioSource.Play();
		if (!Setting.activeSelf)
			Setting.SetActive(true);
	}

public virtual  void BackClick() {
		GameSounds. ButtonAudioSource.Play();
		Setting.SetActive(false);
	}

/// <summary>
/// Reads the toggle's new state and mirrors it into the volume, the icons and the GameSounds key,
/// using the same encoding as InitSounds: 0 for on, 1 for off.
/// </summary>
public virtual  void SoundToggleClick() {
		GameSounds. ButtonAudioSource.Play();
		 Debug.Log("value "+soundToggle.isOn);
		if (soundToggle.isOn) {
			AudioListener.volume = 1;
			SOn.SetActive(true);
			SOff.SetActive(false);
			PlayerPrefs.SetInt("GameSounds", 0);
		} else {
			AudioListener.volume = 0;
			SOn.SetActive(false);
			SOff.SetActive(true);
			PlayerPrefs.SetInt("GameSounds", 1);
		}
	}
}
