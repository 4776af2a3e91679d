/*
 * These tests drive the start and menu scripts through the Scene helpers (Make, Obj, Prefab,
 * Click, Key and Engine.Run or Frame). They then read back the effects on PlayerPrefs, the static
 * AppController fields, the loaded or requested level, audio sources, and the Google Play and
 * Facebook classes. Each test builds its own objects. Those scripts communicate mostly through
 * AppController's static flags, so many asserts check a flag set by one component and obeyed by
 * another.
 */
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Section A: start, menu, sound, leaving, Google Play, friends.</summary>
public class StartMenuTests : Scene
{
	/// <summary>
	/// The object starts inactive so that loadingtime and multiRez are both attached before
	/// activation runs their start-up together.
	/// </summary>
	GameObject Splash ()
	{
		GameObject splash = new GameObject ("Splash");
		splash.SetActive (false);
		splash.AddComponent<loadingtime> ();
		splash.AddComponent<multiRez> ();
		splash.SetActive (true);
		return splash;
	}

	[Fact]
	public void FirstLaunchSavesDefaultsAndLoadsLevelOneAfterFiveSeconds ()
	{
		// No saves are written first, so the splash takes the first-launch path and stores its
		// defaults, array lengths included.
		Splash ();
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("cabinetspurchased"));
		Assert.Equal (0, PlayerPrefs.GetInt ("eventswon"));
		Assert.Equal (78, PlayerPrefsX.GetIntArray ("superflow").Length);
		Assert.Equal (90, PlayerPrefsX.GetIntArray ("events").Length);
		Assert.Equal (3000, AppController.No_Of_Coins);
		Assert.Equal (2, AppController.all_Cabinets_Purchased);
		// The price at index 4 is the base plus four increments, 50 + 4 * 5 = 70.
		Assert.Equal (50 + 4 * 5, loadingtime.basePriceValues [4] + 4 * loadingtime.incrementValues [4]);
		// After 4.9 seconds no level has been requested yet (-1); another 0.2 seconds crosses five
		// seconds and level 1 loads.
		Engine.Run (4.9f);
		Assert.Equal (-1, Engine.RequestedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LaterLaunchReadsTheSavesAndWritesNoDefaults ()
	{
		// ArrayInit is stored before the splash exists, so the splash reads coins, cabinets and
		// items from the saves, and the jessie key it would write on a first launch stays absent.
		PlayerPrefs.SetInt ("ArrayInit", 0);
		PlayerPrefs.SetInt ("totalCoins", 1234);
		PlayerPrefs.SetInt ("cabinetspurchased", 3);
		PlayerPrefs.SetInt ("itemspurchased", 7);
		Splash ();
		Assert.Equal (1234, AppController.No_Of_Coins);
		Assert.Equal (3, AppController.all_Cabinets_Purchased);
		Assert.Equal (7, AppController.item_Purchased);
		Assert.False (PlayerPrefs.HasKey ("jessie"));
	}

	/// <summary>
	/// Builds a fresh T at the origin with optional setup, clicks it and checks that the loaded
	/// level equals the one given.
	/// </summary>
	void Press<T> (int level, Action<T> init = null) where T : MonoBehaviour, new()
	{
		T button = Make<T> ("button", 0f, 0f, init);
		Click (button);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void SceneButtonsLoadTheirLevels ()
	{
		// One loading prefab is shared by every button that takes one.
		GameObject loading = Prefab ("loading");
		Press<playbtn> (2, b => b.scene = 2);
		Press<gotoTutorialScene> (3, b => b.level = 3);
		Press<gotoAchievementScreen> (10);
		Press<loadcamerascene> (4, b => b.scene = 4);
		Press<returnMarketeplace> (5, b => b.scene = 5);
		Press<visitshop> (6, b => { b.scene = 6; b.loading = loading; });
		// Besides loading its level, retrnmarketplace clears isEventPlaying and resets brand slot
		// 2 from 7 to 0.
		AppController.isEventPlaying = true;
		AppController.playerBrandNumber [2] = 7;
		Press<retrnmarketplace> (7, b => { b.scene = 7; b.loading = loading; });
		Assert.False (AppController.isEventPlaying);
		Assert.Equal (0, AppController.playerBrandNumber [2]);
		AppController.isCompetitionPlaying = true;
		// homeButton loads level 1 and clears isCompetitionPlaying.
		Press<homeButton> (1);
		Assert.False (AppController.isCompetitionPlaying);
		// backkey reacts to Escape, not to a click, so it is placed apart at x = 5.
		Make<backkey> ("back", 5f, 0f, b => { b.sceneNumber = 8; b.loadingbg = loading; });
		Key (KeyCode.Escape);
		Assert.Equal (8, Application.loadedLevel);
	}

	[Fact]
	public void ButtonsWaitForTheDialogueAndTheTutorialStage ()
	{
		// While isDialogue is true, neither the play click nor Escape requests a level, so
		// RequestedLevel stays -1.
		AppController.isDialogue = true;
		Click (Make<playbtn> ("play", 0f, 0f, b => b.scene = 2));
		Make<backkey> ("back", 5f, 0f, b => b.sceneNumber = 8);
		Key (KeyCode.Escape);
		Assert.Equal (-1, Engine.RequestedLevel);
		AppController.isDialogue = false;
		// With mainBtn false, the side button ignores clicks until handHoldingTutorial is 3; then
		// it loads level 7.
		retrnmarketplace side = Make<retrnmarketplace> ("side", 2f, 0f, b => { b.scene = 7; b.mainBtn = false; b.loading = Prefab ("loading"); });
		Click (side);
		Assert.Equal (-1, Engine.RequestedLevel);
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		Click (side);
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void MusicStartsOnceAndSurvivesLevelLoads ()
	{
		// The first SoundInit adds a looping, playing source that survives a level load. A second
		// SoundInit gets no AudioSource.
		SoundInit music = Make<SoundInit> ("GamePlayM", 0f, 0f, s => s.SoundClip = new AudioClip ());
		AudioSource source = music.GetComponent<AudioSource> ();
		Assert.True (source.isPlaying && source.loop);
		Application.LoadLevel (2);
		Engine.Frame ();
		Assert.True (music);
		SoundInit second = Make<SoundInit> ("GamePlayM", 0f, 0f);
		Assert.Null (second.GetComponent<AudioSource> ());
		source.Stop ();
		// activemusic restarts the stopped music, and activating spabgmusicactivation stops it
		// again.
		Make<activemusic> ("music", 0f, 0f);
		Assert.True (source.isPlaying);
		GameObject spa = Obj ("spa");
		spa.AddComponent<AudioSource> ();
		spa.AddComponent<spabgmusicactivation> ();
		spa.SetActive (true);
		Assert.False (source.isPlaying);
		// Audio removes the music object within one frame and clears SoundInit.AudioBegin.
		Make<Audio> ("menu", 0f, 0f);
		Engine.Frame ();
		Assert.False (music);
		Assert.False (SoundInit.AudioBegin);
		// With isMusic false, the quiet spa's own playing source stops once spabgmusicactivation
		// and activemusic are activated.
		AppController.isMusic = false;
		Make<SoundInit> ("GamePlayM", 0f, 0f);
		Application.LoadLevel (2);
		Engine.Frame ();
		GameObject quietSpa = Obj ("quietSpa");
		AudioSource own = quietSpa.AddComponent<AudioSource> ();
		own.Play ();
		quietSpa.AddComponent<spabgmusicactivation> ();
		quietSpa.AddComponent<activemusic> ();
		quietSpa.SetActive (true);
		Assert.False (own.isPlaying);
	}

	[Fact]
	public void TogglesSwitchMusicAndSoundAndTheClickSoundFollows ()
	{
		GameObject musicOff = Obj ("musicOff", -2f, 2f), soundOff = Obj ("soundOff", 2f, 2f);
		GameObject m = Obj ("musicon", -2f, 0f);
		m.AddComponent<AudioSource> ();
		m.AddComponent<musicon> ().off = musicOff;
		m.SetActive (true);
		Assert.True (m.audio.isPlaying);
		Soundon s = Make<Soundon> ("soundon", 2f, 0f, b => b.soundoff = soundOff);
		// Clicking musicon turns music off, shows its off object and stops its source; Soundon
		// does the same for sound.
		Click (m.transform.position);
		Assert.False (AppController.isMusic);
		Assert.True (musicOff.activeSelf);
		Assert.False (m.audio.isPlaying);
		Click (s);
		Assert.False (AppController.isSound);
		Assert.True (soundOff.activeSelf);
		// The Android call log is counted, so later presses can be checked for added playSound
		// calls.
		int sounds = AndroidJavaObject.Calls.Count (c => c.Contains ("playSound"));
		Assert.True (sounds > 0);
		GameObject loading = Prefab ("loading");
		// With isSound false the button press adds no playSound call; after isSound is set true
		// the last call is playSound(0, False).
		Press<retrnmarketplace> (7, b => { b.scene = 7; b.loading = loading; });
		Assert.Equal (sounds, AndroidJavaObject.Calls.Count (c => c.Contains ("playSound")));
		AppController.isSound = true;
		Press<retrnmarketplace> (7, b => { b.scene = 7; b.loading = loading; });
		Assert.Contains ("com.unity3d.player.UnityPlayer.currentActivity.playSound(0, False)", AndroidJavaObject.Calls.Last ());

		GameObject purchased = Obj ("purchased"), noCoins = Obj ("noCoins");
		purchased.AddComponent<AudioSource> ();
		purchased.AddComponent<playmusicpurchased> ();
		noCoins.AddComponent<AudioSource> ();
		noCoins.AddComponent<playmusicnoCoins> ();
		// playmusicpurchased plays on activation. playmusicnoCoins waits for lessCoins and then
		// plays once over two frames, so timesPlayed is 1.
		purchased.SetActive (true);
		noCoins.SetActive (true);
		Assert.True (purchased.audio.isPlaying);
		Engine.Frame ();
		Assert.False (noCoins.audio.isPlaying);
		AppController.lessCoins = true;
		Engine.Frame ();
		Assert.True (noCoins.audio.isPlaying);
		Engine.Frame ();
		Assert.Equal (1, noCoins.audio.timesPlayed);
	}

	[Fact]
	public void EscapeAsksToRateThenToQuit ()
	{
		GameObject rate = Obj ("rateUs"), exit = Obj ("exit");
		rate.AddComponent<rateUsdialoge> ();
		exit.AddComponent<QuitDialoge> ();
		exitDialoge close = Obj ("close", 3f, 0f, rate.transform).AddComponent<exitDialoge> ();
		close.gameObject.SetActive (true);
		quitGame quit = Obj ("quit", -3f, 0f, exit.transform).AddComponent<quitGame> ();
		quit.gameObject.SetActive (true);
		// Escape shows the rate dialog while RateUs is unset; once RateUs is 1 it shows the exit
		// dialog instead.
		Make<mainexitdialoge> ("escape", 6f, 3f, d => { d.rateusDialoge = rate; d.exitDialoge = exit; });
		Key (KeyCode.Escape);
		Assert.True (rate.activeSelf && AppController.isDialogue);
		Engine.Frame ();
		Assert.Contains (Engine.Labels, l => l.StartsWith ("Do you like our game?"));
		// The expected colour gives the bytes 244, 229, 32 as fractions of 255.
		Assert.Equal (new Color (244 / 255f, 229 / 255f, 32 / 255f, 1f), rate.GetComponent<rateUsdialoge> ().bubbleStyle.normal.textColor);
		// Closing the rate dialog hides it and clears isDialogue, so the next Escape is handled.
		Click (close);
		Assert.False (rate.activeSelf || AppController.isDialogue);
		PlayerPrefs.SetInt ("RateUs", 1);
		Key (KeyCode.Escape);
		Assert.True (exit.activeSelf && !rate.activeSelf);
		Engine.Frame ();
		Assert.Contains (Engine.Labels, l => l.StartsWith ("Do you really want to"));
		Click (quit);
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void GooglePlaySignInAchievementsAndProgress ()
	{
		// PSActivate is attached while inactive; activating it and running one frame signs the
		// user in.
		GameObject services = new GameObject ("services");
		services.SetActive (false);
		services.AddComponent<PSActivate> ();
		services.SetActive (true);
		Engine.Frame ();
		Assert.True (Social.localUser.authenticated);
		Sprite signIn = SpriteOf (Blank (1, 1, Color.white)), signOut = SpriteOf (Blank (1, 1, Color.black));
		SignInSignOut button = Make<SignInSignOut> ("sign", 0f, 0f, b => { b.signIn = signIn; b.signOut = signOut; });
		// The button shows signOut while signed in; each click toggles the sign-in state and the
		// sprite together.
		Assert.Same (signOut, button.GetComponent<SpriteRenderer> ().sprite);
		Click (button);
		Assert.False (Social.localUser.authenticated);
		Assert.Same (signIn, button.GetComponent<SpriteRenderer> ().sprite);
		Click (button);
		Assert.True (Social.localUser.authenticated);
		Assert.Same (signOut, button.GetComponent<SpriteRenderer> ().sprite);
		((PlayGamesPlatform)Social.Active).SignOut ();
		// Signed out, ShowAchievemnt signs in again and shows achievements once.
		Click (Make<ShowAchievemnt> ("achievements", 3f, 0f));
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (1, PlayGamesPlatform.Instance.achievementsShown);
		// Each LogIncrement adds 1, giving 2.0. Two LogBrand calls with 3 leave 1.0, so repeats do
		// not add up.
		Logs.LogIncrement ("Collector");
		Logs.LogIncrement ("Collector");
		Logs.LogBrand ("BrandAmbassador", 3);
		Logs.LogBrand ("BrandAmbassador", 3);
		Assert.Equal (2.0, PlayGamesPlatform.Instance.progress ["Collector"]);
		Assert.Equal (1.0, PlayGamesPlatform.Instance.progress ["BrandAmbassador"]);
	}

	[Fact]
	public void InviteFriendsLogsInThenSendsTheAppRequest ()
	{
		InviteFriends invite = Make<InviteFriends> ("invite", 0f, 0f, i => i.button = Obj ("label"));
		Click (invite);
		Assert.True (FB.IsLoggedIn);
		Facebook.AppRequestCall request = FB.LastAppRequest;
		Assert.Equal ("I challenge you to chop more logs then me!!!", request.message);
		Assert.Equal ("Timber Jack", request.title);
		Assert.Equal ("app_non_users", Assert.Single (request.filters));
		// A success result sets lastResponse to text starting with Success Response. An error
		// result gives Error Response, a newline, and the error text.
		request.callback (new FBResult ("{\"request\":\"1\",\"to\":[\"100\",\"200\"]}"));
		Assert.StartsWith ("Success Response", (string)Field (invite, "lastResponse"));
		Click (invite);
		FB.LastAppRequest.callback (new FBResult (null, "dialog closed"));
		Assert.Equal ("Error Response:\ndialog closed", Field (invite, "lastResponse"));
	}
}
