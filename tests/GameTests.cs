// A test for each job of shared/JOBS.md, then the rules they rest on, from a first launch through
// the start's scenes and commands.
using System.IO;
using UnityEngine;
using Xunit;
using static Program;
/// <summary>
/// Each test starts from a deleted prefs file and a freshly built menu, as on a first launch. The
/// scenes and the clock are Program and engine statics that all the tests share.
/// </summary>
public  class GameTests{
public GameTests(){
		File.Delete(PlayerPrefs.path);
		BuildMenu();
	}

/// <summary>
/// Reads ploughing progress as the status bar's width: 0 before any ploughing and 1 once a level
/// completes in these tests.
/// </summary>
static float Bar(){
		return hull.statusBar.transform.localScale.x;
	}

/// <summary>
/// Each 1 s wait lets the stub's 1 s animation finish, because clicks made while it plays are
/// ignored. The field is touched last, after the plough is already down.
/// </summary>
static void LowerInField(){
		Do("click PlayClick","touch TAttacher","click HullAttachBtnClick","wait 1","click HullUpDownClick","wait 1","touch Field");
	}

[Fact]
public void MenuStartHidesLoadingSettingsAndContinue(){
		Assert.False(menu.loading.activeSelf||menu.Setting.activeSelf||menu.ContinueBtn.activeSelf);
		// FirstTime is saved as 1 on the first start.
		Assert.Equal(1,PlayerPrefs.GetInt("FirstTime"));
	}

[Fact]
public void SoundToggleIsSavedAndRestoredAtTheNextStart(){
		Do("click SettingClick","toggle off");
		// Rebuilding the menu stands for the next start.
		BuildMenu();
		Assert.Equal(0,AudioListener.volume);
		Assert.True(menu.SOff.activeSelf&&!menu.SOn.activeSelf);
		Do("click SettingClick","toggle on");
		Assert.Equal(1,AudioListener.volume);
		Assert.True(menu.SOn.activeSelf&&!menu.SOff.activeSelf);
	}

[Fact]
public void FullScreenNameIsGreetedAndGreetedAgainAtTheNextStart(){
		Assert.True(menu.EnterNameFullScreen.activeSelf);
		Assert.Equal("Player",PlayerPrefs.GetString("UserName"));
		Do("type InputTextFullScreen Ann","click FullScreenNameController");
		Assert.False(menu.EnterNameFullScreen.activeSelf);
		BuildMenu();
		Assert.False(menu.EnterNameFullScreen.activeSelf||menu.NameField.activeSelf);
		// The greeting is compared exactly, with both spaces.
		Assert.Equal("Hello  Ann",menu.HelloNameText.text);
	}

[Fact]
public void CrossClosesThePromptAndThePlaceholderKeepsTheInlineField(){
		Do("click Cross");
		Assert.True(menu.NameField.activeSelf&&!menu.EnterNameFullScreen.activeSelf);
		Do("type InputText Bob","click NameController");
		Assert.False(menu.NameField.activeSelf);
		Assert.Equal("Hello  Bob",menu.HelloNameText.text);
		Assert.Equal("Bob",PlayerPrefs.GetString("UserName"));
	}

[Fact]
public void SettingsOpenAndCloseWithTheButtonSound(){
		Do("click SettingClick");
		Assert.True(menu.Setting.activeSelf);
		Do("click BackClick");
		Assert.False(menu.Setting.activeSelf);
		// Opening and closing each play the button sound once.
		Assert.Equal(2,menu.GameSounds.ButtonAudioSource.played);
	}

[Fact]
public void PlayClosesSettingsAndStartsANewGame(){
		// Setting a stale TaskNo first shows that Play resets it to 0.
		PlayerPrefs.SetInt("TaskNo",3);
		Do("click SettingClick","click PlayClick");
		// menu still refers to the menu's objects after the GamePlay scene replaced them, so their
		// last state can be read.
		Assert.True(menu.loading.activeSelf&&!menu.Setting.activeSelf);
		Assert.Equal(2,menu.GameSounds.ButtonAudioSource.played);
		Assert.NotNull(game);
		Assert.Equal(0,PlayerPrefs.GetInt("TaskNo"));
	}

[Fact]
public void ContinueAfterACompletedLevelPlaysTheNextLevel(){
		LowerInField();
		// Driving for 5 s completes level 1 and saves TaskNo 1 and LevelNo 2, so Continue loads
		// level 2 and shows its field.
		Do("drive 5 5");
		BuildMenu();
		Assert.True(menu.ContinueBtn.activeSelf);
		Do("click ContinueClick");
		Assert.True(menu.loading.activeSelf);
		Assert.Equal(1,PlayerPrefs.GetInt("TaskNo"));
		Assert.True(game.Levels[1].Field.activeSelf);
	}

[Fact]
public void LevelStartShowsTheFieldAndFreezesThePloughAfterHalfASecond(){
		Do("click PlayClick");
		Assert.True(game.Levels[0].Field.activeSelf&&game.isTruckDriveModeEnabled);
		Assert.False(hull.statusBarControll.activeSelf);
		Assert.Equal(0f,Bar());
		Rigidbody body=hull.HullMachine.GetComponent<Rigidbody>();
		// The freeze set at Start is due 0.5 s later. 24 steps reach 0.48 s, and the 25th reaches
		// 0.5 s within the 0.001 s margin of Time.Step.
		Do("wait 0.48");
		Assert.False(body.isKinematic);
		Do("wait 0.02");
		Assert.True(body.isKinematic&&!body.useGravity);
	}

[Fact]
public void HitchInReachShowsTheAttachButtonAndAStoneTakesTheParticle(){
		Do("click PlayClick","touch TAttacher");
		Assert.True(hull.hullAttachBtn.activeSelf&&hull.statusBarControll.activeSelf);
		Do("leave TAttacher");
		Assert.False(hull.hullAttachBtn.activeSelf||hull.statusBarControll.activeSelf);
		Do("touch rawMaterial");
		Assert.Equal("Stone",hull.DestroyParticl.transform.parent.gameObject.name);
	}

[Fact]
public void AttachRaisesThePloughOnTheHitchAndDetachSettlesIt(){
		// The 0.5 s wait lets the start-of-level freeze happen before the hitch is touched.
		Do("click PlayClick","wait 0.5","touch TAttacher","click HullAttachBtnClick");
		Rigidbody body=hull.HullMachine.GetComponent<Rigidbody>();
		Animation anim=hull.HullAttacher.GetComponent<Animation>();
		Assert.Same(hull.HullAttacher.transform,hull.HullMachine.transform.parent);
		Assert.True(anim.IsPlaying("HullUpAnim")&&hull.hullUpDownBtn.activeSelf&&body.isKinematic);
		Assert.Equal("Now Plough Your Field",game.ObjectiveText.text);
		// These are level 1's map point and arrow; level 9 uses indexes 14 and 7.
		Assert.True(game.MapPoints[9].activeSelf&&game.Arrows[5].activeSelf);
		Do("click HullAttachBtnClick");
		Assert.Same(hull.Machines.transform,hull.HullMachine.transform.parent);
		Assert.False(anim.IsPlaying("HullUpAnim")||hull.hullUpDownBtn.activeSelf||body.isKinematic);
		Do("wait 0.5");
		Assert.True(body.isKinematic);
	}

[Fact]
public void LoweringCountsAfterPointEightSecondsAndClicksWhileAnimatingAreIgnored(){
		Do("click PlayClick","touch TAttacher","click HullAttachBtnClick","click HullUpDownClick");
		Animation anim=hull.HullAttacher.GetComponent<Animation>();
		Assert.False(anim.IsPlaying("HullDownAnim"));
		// The first lowering click came during the 1 s up animation and did nothing. 0.78 s is 39
		// steps, still short of 0.8 s.
		Do("wait 1","click HullUpDownClick","wait 0.78");
		Assert.True(anim.IsPlaying("HullDownAnim"));
		Assert.False(hull.isHullDown);
		// At 0.8 s the plough counts as down, but the clip plays until 1 s, so this click is
		// ignored. After 0.2 s more, a click raises it.
		Do("wait 0.02","click HullUpDownClick");
		Assert.True(hull.isHullDown);
		Do("wait 0.2","click HullUpDownClick");
		Assert.True(anim.IsPlaying("HullUpAnim"));
		Assert.False(hull.isHullDown);
	}

[Fact]
public void PloughingPastMinHullTimeCompletesTheLevelWithTheSameProgressEachStep(){
		LowerInField();
		// After 2.2 s of driving the congratulation text shows, but the completion panel needs 3 s
		// more.
		Do("drive 5 2.2");
		Assert.Equal("Congratulations . . . Level Upgraded ",game.ObjectiveText.text);
		Assert.False(game.LevelComplete.activeSelf);
		Do("drive 5 3");
		Assert.True(game.LevelComplete.activeSelf);
		Assert.Empty(Time.invokes);
		Assert.Equal(1f,Bar());
		// ShowGameComplete on level 1 saves TaskNo 1 and LevelNo min(1 + 1, 9) = 2.
		Assert.Equal(1,PlayerPrefs.GetInt("TaskNo"));
		Assert.Equal(2,PlayerPrefs.GetInt("LevelNo"));
	}

[Fact]
public void NoProgressWhileRaisedOutOfTheFieldOrStanding(){
		// Three cases give no progress: raised in the field, lowered outside it, and lowered in it
		// while standing. Only lowered, in the field and moving gives progress.
		Do("click PlayClick","touch TAttacher","click HullAttachBtnClick","touch Field","drive 5 1");
		Assert.Equal(0f,Bar());
		Do("leave Field","click HullUpDownClick","wait 1","drive 5 1");
		Assert.Equal(0f,Bar());
		Do("touch Field","wait 1");
		Assert.Equal(0f,Bar());
		Do("drive 5 1");
		Assert.True(Bar()>0);
	}

[Fact]
public void LevelNineHasItsOwnObjectiveAndStaysLastLevelTwoHasNone(){
		PlayerPrefs.SetInt("LevelNo",9);
		LowerInField();
		Assert.Equal("Congratulations. You Have Acquired Another Land. Now Plough On Both Lands",game.ObjectiveText.text);
		Assert.True(game.MapPoints[14].activeSelf&&game.Arrows[7].activeSelf);
		Do("drive 5 5");
		// min(9 + 1, 9) keeps level 9 as the level to play.
		Assert.Equal(9,PlayerPrefs.GetInt("LevelNo"));
		PlayerPrefs.SetInt("LevelNo",2);
		BuildGamePlay();
		Do("touch TAttacher","click HullAttachBtnClick");
		// Level 2 sets no objective text when the plough is attached.
		Assert.Equal("",game.ObjectiveText.text);
	}
}
