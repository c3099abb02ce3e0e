/*
 * Runs the game's menus and level flow from one component. A MainState value records which canvas
 * is up. Button handlers and the per-frame Escape check switch canvases and update that value, and
 * pausing freezes play by setting Time.timeScale to 0 and disabling the level, water-picker and
 * scoring components. Awake stores the instance in a static field that other code, and this class
 * itself, reach through GameMangInstance. GoToNextLevel and RestartGame move the car and fountain
 * to per-level points held by LevelManager, then reset the countdown, sliders, arrows and cameras.
 * The sound choice is saved under the musicstate key and read back when play resumes or restarts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Awake, Start and Update on this MonoBehaviour. Update only polls Escape, so every
/// other change here comes from UI button events or calls from other scripts.
/// </summary>
public class guiScript : MonoBehaviour {
	
	/// <summary>
	/// There is one value per screen, and EscapeFunction branches on it. Any handler that shows a
	/// canvas must also set the matching value, or the next Escape acts as if another screen were
	/// up. LevelCompleteMenu and GameOverMenu have no Escape branch, so Escape does nothing while
	/// either is set.
	/// </summary>
	public enum MainState
	{
		MainMenu,
		LevelMenu,
		PlayingMenu,
		GameOverMenu,
		PauseMenu,
		LevelCompleteMenu,
		HowToPlayMenu,
		SettingMenu,
		QuitMenu
	};
	
	/// <summary>
	/// StartGame swaps CameraAnimation for CarFollowingCamera. Every level start or restart turns
	/// the car camera on and the fountain camera off.
	/// </summary>
	public GameObject CarFollowingCamera;
	public GameObject FountainFollowingCamers;
	public GameObject CameraAnimation;
	
	//Canvases
	public GameObject MainMenu;
	/// <summary>
	/// Level select is split over two pages. LevelMenu1ShowFun and LevelMenu2ShowFun keep only one
	/// of them active, and every way back to the main menu hides both.
	/// </summary>
	public GameObject levelMenu1;
	public GameObject levelMenu2;
	public GameObject PlayingModeMenu;
	public GameObject LevelCompleteMenu;
	public GameObject GameOverMenu;
	public GameObject GameOverTime;
	public GameObject GameOverWater;
	public GameObject PauseMenu;
	public GameObject QuitMenu;
	public GameObject ControlSettingMenu;
	public GameObject HowToPlayMenu;
	public GameObject MainMenuControllsMenu;
	
	public GameObject ViolationAreaForLevel;
	public GameObject StayFewSecondsMenu;
	/// <summary>
	/// RestartGame hides this, so a restart never leaves it showing on the completion screen.
	/// </summary>
	public GameObject nextBtnHideInLevelCmplt;

	
	public int RotationControl;
	
	/// <summary>
	/// The KeyDown and KeyUp handlers below set and clear these held-button flags. GoToNextLevel
	/// and RestartGame clear all five so that a press held when a level ends does not carry into
	/// the next run. Start clears only three of them.
	/// </summary>
	public bool keyPressedSpeed;
	public bool keyPressedRight;
	public bool keyPressedLeft;
	public bool keyPressedBrake;
	public bool keyPressedReverse;
	
	/// <summary>
	/// While true, both ways out of the settings screen go back to PauseMenu instead of MainMenu.
	/// Both pause paths set it, and PlayInPauseMode and Start clear it.
	/// </summary>
	public bool SettingMenuInPauseMenu;
	/// <summary>
	/// EscapeFunction reads this every frame to decide what Escape does.
	/// </summary>
	public MainState mainState;
	
	public GameObject PlayerCar;
	
	/// <summary>
	/// MainMenuControllFuntionDown flips this and shows or hides MainMenuControllsMenu to match. It
	/// starts false.
	/// </summary>
	public bool MenuControlls;
	
	[SerializeField]
	public ParticleSystem FireOnBuilding;
	public GameObject FountainJeck;
	/// <summary>
	/// Both sliders go back to fire 100 and water 0 in Start and on every level start or restart.
	/// </summary>
	public Slider WaterSlider;
	public Slider FireSlider;
	
	public bool paddleForward;
	
	public Text speedText;
	public Text scoreText;
	public Text GameOverReasonText;
	public Text RemainingTimeText;
	public Text StayFewSecondsTxt;
	public Text LevelCompleteTxt;
	
	/// <summary>
	/// Awake sets this. If a second instance ever wakes, it overwrites the first, so the last one
	/// to wake is the one everyone reaches.
	/// </summary>
	private static guiScript gameMangInstance;
	public static guiScript GameMangInstance
	{
		get{ return gameMangInstance; }
	}
	
	/// <summary>
	/// Unity runs Awake before any Start, which is why Start can already use the static accessor
	/// below.
	/// </summary>
	void Awake()
	{
		gameMangInstance = this;
	}

	

	/// <summary>
	/// Puts the scene into its main-menu state: main canvas on, both level pages off, time at
	/// normal speed, fire full, water empty and fountain arrows hidden. Time.timeScale is a global
	/// Unity value, so writing 1 here makes the scene start unpaused whatever set it before.
	/// </summary>
	void Start () {
	
		keyPressedRight = false;
		keyPressedLeft = false;
		keyPressedBrake = false;
		
		//initializing:
		MainMenu.SetActive(true);
		levelMenu1.SetActive(false);
		levelMenu2.SetActive(false);
		
		mainState = MainState.MainMenu;
		SettingMenuInPauseMenu = false;
		
		FountainControll = false;
		
		Time.timeScale = 1;
		
		LevelCompleteAdd = false;
		
		
		FireSlider.value = 100;
		WaterSlider.value = 0;
		
		//arrow paddle
		paddleForward = true;
		
		// The accessor already points at this instance because Awake has run.
		GameMangInstance.FountainArrowHide ();
		
		MenuControlls = false;
		
	}
	
	/// <summary>
	/// Only the Escape poll runs per frame. Unity keeps calling Update while timeScale is 0, which
	/// is what lets Escape leave the pause menu.
	/// </summary>
	void Update () {
	
		EscapeFunction ();
	}
	
	/// <summary>
	/// Each call flips the flag, then shows the panel when the flag is true and hides it when
	/// false. Two calls in a row leave the panel as it was.
	/// </summary>
	public void MainMenuControllFuntionDown()
	{
		MenuControlls = !MenuControlls;
		
		if (MenuControlls == true) {
						MainMenuControllsMenu.SetActive (true);
				}else {
			MainMenuControllsMenu.SetActive (false);
		}
	}

	
	public GameObject soundOffbtnForMenu;
	public GameObject[] LevelLocked;
	public void SoundBtnTap()
	{
		// The mute flag of gameAudio[0] decides the direction of the toggle, and gameAudio[1] is
		// kept matched to it. The saved musicstate is 0 for on and 1 for off. PlayInPauseMode and
		// RestartGame read it to decide whether to unmute gameAudio[0]. soundOffbtnForMenu is
		// shown only while sound is off.
		if(soundScript.SoundInstance.gameAudio[0].mute == true)
		{
				//on
			PlayerPrefs.SetInt("musicstate" , 0);
			// Sound was muted: the 0 saved just above marks it on, and both sources are unmuted
			// together.
			soundScript.SoundInstance.gameAudio[0].mute = false;
			soundScript.SoundInstance.gameAudio[1].mute = false;
			soundOffbtnForMenu.SetActive(false);
		}
		
		else if(soundScript.SoundInstance.gameAudio[0].mute == false)
		{
				//off			
			PlayerPrefs.SetInt("musicstate" , 1);
			// Sound was on: the 1 saved just above marks it off. Because mute is a bool, exactly
			// one of the two branches runs per tap.
			soundScript.SoundInstance.gameAudio[0].mute = true;
			soundScript.SoundInstance.gameAudio[1].mute = true;
			soundOffbtnForMenu.SetActive(true);

		}
		
	}	
	
	public GameObject ArrowRightRotation;
	public GameObject ArrowLeftRotation;
	public GameObject ArrowForward;
	public GameObject ArrowReverse;
	
	/// <summary>
	/// Hides the four car-driving arrows as one set. PlayerArrowShow turns them back on when a
	/// level starts or restarts.
	/// </summary>
	public void PlayerArrowHide()
	{
		ArrowRightRotation.SetActive (false);
		ArrowLeftRotation.SetActive (false);
		ArrowForward.SetActive (false);
		ArrowReverse.SetActive (false);
	}
	
	/// <summary>
	/// Shows all four car arrows. GoToNextLevel and RestartGame call this while also hiding the
	/// fountain set, so only one set of arrows is visible in play.
	/// </summary>
	public void PlayerArrowShow()
	{
		ArrowRightRotation.SetActive (true);
		ArrowLeftRotation.SetActive (true);
		ArrowForward.SetActive (true);
		ArrowReverse.SetActive (true);
	}
	
	//extinguisher arrows:
	public GameObject FonArrowRightRotation;
	public GameObject FonArrowLeftRotation;
	public GameObject FonArrowForward;
	public GameObject FonArrowReverse;
	
	public GameObject TiltControll;
	public GameObject ArrowControll;
	
	/// <summary>
	/// Mirrors the car set for the fountain. Level starts and Start hide it, always together with
	/// clearing FountainControll, so play begins in car control.
	/// </summary>
	public void FountainArrowHide()
	{
		FonArrowRightRotation.SetActive (false);
		FonArrowLeftRotation.SetActive (false);
		FonArrowForward.SetActive (false);
		FonArrowReverse.SetActive (false);
	}
	
	public void FountainArrowShow()
	{
		FonArrowRightRotation.SetActive (true);
		FonArrowLeftRotation.SetActive (true);
		FonArrowForward.SetActive (true);
		FonArrowReverse.SetActive (true);
	}
	
	
	//HowToPlay Close function
	public void HowToPlayQuitFun()
	{
		// This button path back from the help screen ends in the same state as the HowToPlayMenu
		// Escape branch.
		HowToPlayMenu.SetActive (false);
		MainMenu.SetActive (true);
		mainState = MainState.MainMenu;
	}
	
	//How to play function
	public void HowToPlayShowFun()
	{
		// Also hides the controls panel so it is not left over the help screen. MenuControlls is
		// left unchanged, so the next toggle flips from its old value.
		HowToPlayMenu.SetActive (true);
		MainMenu.SetActive (false);
		MainMenuControllsMenu.SetActive (false);
		mainState = MainState.HowToPlayMenu;
	}
	
	/// <summary>
	/// Maps one Escape press to one screen change based on mainState. The branches form an else-if
	/// chain, so after one branch changes mainState, no later branch sees the new value in the same
	/// frame. For example, Escape on MainMenu moves to QuitMenu, and the QuitMenu branch does not
	/// send it straight back. GetKeyDown is true only on the frame the key goes down, so holding
	/// Escape does not repeat the change.
	/// </summary>
	public void EscapeFunction()
	{
		//MainMenu
		if (mainState == MainState.MainMenu) 
		{
			if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				// Opening the quit prompt also calls ShowAds.ShowStartApp and hides the controls
				// panel along with the main menu.
				ShowAds.ShowStartApp ();
				QuitMenu.SetActive (true);
				MainMenu.SetActive (false);
				MainMenuControllsMenu.SetActive (false);
				mainState = MainState.QuitMenu;
			}
		} 
		else if (mainState == MainState.QuitMenu) 
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// On the quit prompt, Escape acts as the No button.
				QuitMenu.SetActive(false);
				MainMenu.SetActive(true);
				mainState = MainState.MainMenu;
			}
		}
		//ControlSetting Menu
		else if(mainState == MainState.SettingMenu)
		{
			// Settings opened from pause return to PauseMenu and only hide the settings canvas.
			// Settings opened from the main menu restore MainMenu instead.
			if(SettingMenuInPauseMenu == true)
			{
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					ControlSettingMenu.SetActive(false);
					mainState = MainState.PauseMenu;
				}
			}
			
			else if(Input.GetKeyDown(KeyCode.Escape))
			{
				ControlSettingMenu.SetActive(false);
				MainMenu.SetActive(true);
				mainState = MainState.MainMenu;
				
			}
		}
		//How to play
		else if(mainState == MainState.HowToPlayMenu)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// The same result as HowToPlayQuitFun.
				MainMenu.SetActive(true);
				HowToPlayMenu.SetActive(false);
				mainState = MainState.MainMenu;
			}
			
		}
		//level mode
		else if (mainState == MainState.LevelMenu) 
		{
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				// Both level pages are hidden whichever one is showing, because paging does not
				// change mainState.
				MainMenu.SetActive (true);
				levelMenu1.SetActive (false);
				levelMenu2.SetActive (false);
				mainState = MainState.MainMenu;
			}
		} 
		//playing mode
		else if (mainState == MainState.PlayingMenu) 
		{
			if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				// Pausing by Escape sets timeScale to 0, which stops scaled time and physics
				// steps. The three components are disabled as well, so their Update stops too.
				// SettingMenuInPauseMenu is set so that a settings screen opened from here returns
				// to pause.
				PauseMenu.SetActive (true);
				PlayingModeMenu.SetActive (false);
				mainState = MainState.PauseMenu;
				SettingMenuInPauseMenu = true;
				
				//pause everything as well
				LevelCompleteScript.Instance.enabled = false;
				WaterPointPicker.Instance.enabled = false;
				ScoringScript.ScoringInstance.enabled = false;
				Time.timeScale = 0;		
			}
		}
		
		//Pause Menu
		else if (mainState == MainState.PauseMenu)
		{
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				// Undoes the PlayingMenu branch: components back on and timeScale 1. Unlike
				// PlayInPauseMode, this leaves SettingMenuInPauseMenu and the music mute
				// unchanged.
				PauseMenu.SetActive (false);
				PlayingModeMenu.SetActive (true);
				mainState = MainState.PlayingMenu;
				
				LevelCompleteScript.Instance.enabled = true;
				WaterPointPicker.Instance.enabled = true;
				ScoringScript.ScoringInstance.enabled = true;
				//resume
				Time.timeScale = 1;	
			}
		}
	}
	
	//*****************MainMenu functions
	//StartGame function
	
	public void StartGame()
	{
		// Enters play from a level page: HUD on, intro camera off, car camera on. No level data or
		// timeScale is changed here. Setting PlayingMenu makes the next Escape pause.
		PlayingModeMenu.SetActive(true);		
		CarFollowingCamera.SetActive(true);
		CameraAnimation.SetActive(false);
		levelMenu1.SetActive(false);
		levelMenu2.SetActive(false);
		mainState = MainState.PlayingMenu;
	}
	
	
	
	//ControlSetting Function:
	public void ControlSettingFun()
	{
		// The screen that settings return to is decided later by SettingMenuInPauseMenu, not here.
		// The main canvas is hidden either way.
		mainState = MainState.SettingMenu;
		ControlSettingMenu.SetActive(true);
		MainMenu.SetActive(false);		
	}
	
	/// <summary>
	/// The button counterpart of the SettingMenu Escape branch. It acts only while mainState is
	/// SettingMenu, so a call while another screen is up does nothing.
	/// </summary>
	public void ControlSettingExitFun()
	{
		//main menu state
		if(SettingMenuInPauseMenu == false)
		{
			
			if(mainState == MainState.SettingMenu)
			{
				ControlSettingMenu.SetActive(false);
				MainMenu.SetActive(true);
				mainState = MainState.MainMenu;
			}
		}
		else if(SettingMenuInPauseMenu == true && mainState == MainState.SettingMenu)
		{
			//pause menu state
			ControlSettingMenu.SetActive(false);
			mainState = MainState.PauseMenu;
		}
		
	}
	
	
	
	//levels Back
	public void backFromLevles()
	{
		// The same end state as Escape on LevelMenu.
		MainMenu.SetActive(true);
		levelMenu1.SetActive(false);
		levelMenu2.SetActive(false);
		mainState = MainState.MainMenu;
	}
	
	
	//PlayingMode Pause menu button
	public void PauseInPlayingMood()
	{
		// The pause button, unlike Escape, mutes only gameAudio[0]. Like Escape, it sets
		// SettingMenuInPauseMenu, so a settings menu opened from here returns to pause.
		ShowAds.ShowUnityadd ();
		// The pause button mutes gameAudio[0] here. Resume and restart lift that mute only when
		// the saved musicstate is 0, so a player who turned sound off stays muted.
		PauseMenu.SetActive(true);
		PlayingModeMenu.SetActive(false);
		soundScript.SoundInstance.gameAudio[0].mute = true;
		mainState = MainState.PauseMenu;
		SettingMenuInPauseMenu = true;

		// The same freeze as the Escape path: LevelCompleteScript, WaterPointPicker and
		// ScoringScript are disabled, and timeScale drops to 0.
		LevelCompleteScript.Instance.enabled = false;
		WaterPointPicker.Instance.enabled = false;
		ScoringScript.ScoringInstance.enabled = false;
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// The resume button reverses PauseInPlayingMood and clears SettingMenuInPauseMenu, then
	/// restores music from PlayerPrefs. If musicstate was never saved, HasKey is false and
	/// gameAudio[0] keeps its current mute.
	/// </summary>
	public void PlayInPauseMode()
	{
		PlayingModeMenu.SetActive(true);
		PauseMenu.SetActive(false);
		mainState = MainState.PlayingMenu;
		
		LevelCompleteScript.Instance.enabled = true;
		WaterPointPicker.Instance.enabled = true;
		ScoringScript.ScoringInstance.enabled = true;
		SettingMenuInPauseMenu = false;
		
		Time.timeScale = 1;
		if(PlayerPrefs.HasKey("musicstate"))
		{
			int state = PlayerPrefs.GetInt("musicstate");
			//on
			if(state == 0)
			{
				soundScript.SoundInstance.gameAudio[0].mute = false;	
			}
		}

	}
	
	public bool RenewLicenseButton;
	/// <summary>
	/// Cleared whenever Start runs or a level starts or restarts, at the same time as the fountain
	/// arrows are hidden.
	/// </summary>
	public bool FountainControll;
	public bool LevelCompleteAdd;
	/// <summary>
	/// Reset to 0 alongside the sliders at every level start or restart.
	/// </summary>
	public float TimingForWater;
	
	
	/// <summary>
	/// Advances from the current level to the next. It clears held inputs, hides the completion
	/// screen, re-enables LevelManager and restores normal time, then one branch of the chain below
	/// moves the state on and places the car and fountain. Moving from level N to N+1 uses index N
	/// in the zero-based arrays. For example, from Level3, currLevel becomes 4 and levelState
	/// Level4, and index 3 of startPoints, FountPoints, ContentsForLevels and endPoints is used
	/// with a 135-second timer.
	/// </summary>
	public void GoToNextLevel()
	{
		keyPressedRight = false;
		keyPressedLeft = false;
		LevelManager.Instance.FollowEndPoint = false;
		GameMangInstance.keyPressedSpeed = false;
		GameMangInstance.keyPressedReverse = false;
		GameMangInstance.keyPressedBrake = false;
		LevelCompleteMenu.SetActive (false);
		LevelManager.Instance.enabled = true;
		PlayingModeMenu.SetActive(true);
		mainState = MainState.PlayingMenu;
		GameMangInstance.PlayerArrowShow ();
		GameMangInstance.FountainArrowHide ();
		FountainControll = false;
		// Restores normal speed in case timeScale was left at 0, since a level entered at 0 would
		// not move.
		Time.timeScale = 1;
		
		//Level state change
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level1)
		{
			LevelManager.Instance.currLevel = 2;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level2;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[1].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[1].transform.forward;
			
			// The fountain moves to the new level's point here, even though it is hidden after the
			// chain, so it already sits there while inactive.
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[1].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[1].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 145;
			//active content:
			LevelManager.Instance.ContentsForLevels[1].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[1].SetActive(true);

		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level2)
		{
			LevelManager.Instance.currLevel = 3;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level3;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[2].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[2].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[2].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[2].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 140;
			//active content:
			LevelManager.Instance.ContentsForLevels[2].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[2].SetActive(true);

		}
			
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level3)
		{
			LevelManager.Instance.currLevel = 4;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level4;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[3].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[3].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[3].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[3].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 135;
			//active content:
			LevelManager.Instance.ContentsForLevels[3].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[3].SetActive(true);

		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level4)
		{
			LevelManager.Instance.currLevel = 5;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level5;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[4].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[4].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[4].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[4].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 130;
			//active content:
			LevelManager.Instance.ContentsForLevels[4].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[4].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level5)
		{
			LevelManager.Instance.currLevel = 6;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level6;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[5].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[5].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[5].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[5].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 125;
			//active content:
			LevelManager.Instance.ContentsForLevels[5].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[5].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level6)
		{
			LevelManager.Instance.currLevel = 7;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level7;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[6].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[6].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[6].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[6].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 120;
			//active content:
			LevelManager.Instance.ContentsForLevels[6].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[6].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level7)
		{
			LevelManager.Instance.currLevel = 8;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level8;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[7].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[7].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[7].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[7].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 115;
			//active content:
			LevelManager.Instance.ContentsForLevels[7].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[7].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level8)
		{
			LevelManager.Instance.currLevel = 9;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level9;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[8].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[8].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[8].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[8].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[8].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[8].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level9)
		{
			LevelManager.Instance.currLevel = 10;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level10;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[9].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[9].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[9].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[9].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			//active content:
			LevelManager.Instance.ContentsForLevels[9].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[9].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level10)
		{
			// Entering Level11 raises the timer back to 110 from Level10's 100.
			LevelManager.Instance.currLevel = 11;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level11;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[10].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[10].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[10].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[10].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[10].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[10].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level11)
		{
			LevelManager.Instance.currLevel = 12;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level12;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[11].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[11].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[11].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[11].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[11].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[11].SetActive(true);
		}
		
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level12)
		{
			LevelManager.Instance.currLevel = 13;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level13;
				//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[12].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[12].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[12].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[12].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[12].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[12].SetActive(true);
		}
			
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level13)
		{
			LevelManager.Instance.currLevel = 14;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level14;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[13].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[13].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[13].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[13].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[13].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[13].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level14)
		{
			LevelManager.Instance.currLevel = 15;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level15;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[14].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[14].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[14].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[14].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			//active content:
			LevelManager.Instance.ContentsForLevels[14].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[14].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level15)
		{
			LevelManager.Instance.currLevel = 16;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level16;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[15].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[15].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[15].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[15].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			//active content:
			LevelManager.Instance.ContentsForLevels[15].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[15].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level16)
		{
			LevelManager.Instance.currLevel = 17;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level17;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[16].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[16].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[16].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[16].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			//active content:
			LevelManager.Instance.ContentsForLevels[16].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[16].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level17)
		{
			LevelManager.Instance.currLevel = 18;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level18;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[17].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[17].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[17].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[17].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			//active content:
			LevelManager.Instance.ContentsForLevels[17].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[17].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level18)
		{
			LevelManager.Instance.currLevel = 19;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level19;
			//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[18].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[18].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[18].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[18].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 90;
			//active content:
			LevelManager.Instance.ContentsForLevels[18].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[18].SetActive(true);
		}
		else if(LevelManager.Instance.levelState == LevelManager.LevelState.Level19)
		{
			// The last branch enters Level20 with 80 seconds and index 19, the highest index this
			// method uses. startPoints, FountPoints, ContentsForLevels and endPoints each need at
			// least 20 entries. From Level20 no branch matches, so only the shared resets below
			// run.
			LevelManager.Instance.currLevel = 20;
			LevelManager.Instance.levelState = LevelManager.LevelState.Level20;
				//changing positions:
			PlayerCar.transform.position = LevelManager.Instance.startPoints[19].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[19].transform.forward;
			
			LevelManager.Instance.WaterFount.transform.position = LevelManager.Instance.FountPoints[19].transform.position;
			LevelManager.Instance.WaterFount.transform.forward = LevelManager.Instance.FountPoints[19].transform.forward;
			//seconds reset
			ScoringScript.ScoringInstance.SecondsRemainig = 80;
			//active content:
			LevelManager.Instance.ContentsForLevels[19].SetActive(true);
			//active end Points:
			LevelManager.Instance.endPoints[19].SetActive(true);
		}
		
		
		
		//after the level Complete hide the fountain
		LevelManager.Instance.WaterFount.SetActive(false);
		
		// Switches view and control back to the car: car and car camera on, fountain camera off,
		// right after the fountain was hidden. These lines run for every level state, including
		// Level20, where the chain changed nothing.
		GameMangInstance.PlayerCar.SetActive (true);
		GameMangInstance.CarFollowingCamera.SetActive (true);
		GameMangInstance.FountainFollowingCamers.SetActive (false);
		
		//for new level the default value is rest:
		FireSlider.value = 100;
		// The sliders and water timer go back to their Start values for the new level: fire full
		// at 100 and water empty at 0.
		WaterSlider.value = 0;
		GameMangInstance.TimingForWater = 0;
	
		
	}
	
	
	//Speed
	public void KeyDownEventSpeed()
	{
		// Each Down and Up pair only writes its own flag. Within this class the flags are
		// otherwise only cleared, by Start, GoToNextLevel and RestartGame.
		keyPressedSpeed = true;
	}
	public void KeyUpEventSpeed()
	{
		keyPressedSpeed = false;
	}
	
	//Reverse
	public void KeyDownEventForReverse()
	{
		keyPressedReverse = true;
	}
	public void KeyUpEventForReverse()
	{
		keyPressedReverse = false;
	}
	
	//RightRotation
	public void KeyDownRightRotation()
	{
		keyPressedRight = true;
	}
	public void KeyUpRightRotation()
	{
		keyPressedRight = false;
	}
	
	//LeftRotation
	public void KeyDownLeftRotation()
	{
		keyPressedLeft = true;
	}
	public void KeyUpLeftRotation()
	{
		keyPressedLeft = false;
	}
	
	//brake
	public void KeyDownBrake()
	{
		keyPressedBrake = true;
	}
	public void KeyUpBrake()
	{
		keyPressedBrake = false;
	}
	
	private GameObject RegenerateCoins;
	
	/// <summary>
	/// Only each array's Length is used here. RestartGame re-enables that many leading children of
	/// the matching ContentsForLevels entry, so no array may be longer than that entry's child
	/// count, since GetChild throws on an index past the last child.
	/// </summary>
	public GameObject[] Level1Contents;
	public GameObject[] Level2Contents;
	public GameObject[] Level3Contents;
	public GameObject[] Level4Contents;
	public GameObject[] Level5Contents;
	public GameObject[] Level6Contents;
	public GameObject[] Level7Contents;
	public GameObject[] Level8Contents;
	public GameObject[] Level9Contents;
	public GameObject[] Level10Contents;
	public GameObject[] Level11Contents;
	public GameObject[] Level12Contents;
	public GameObject[] Level13Contents;
	public GameObject[] Level14Contents;
	public GameObject[] Level15Contents;
	public GameObject[] Level16Contents;
	public GameObject[] Level17Contents;
	public GameObject[] Level18Contents;
	public GameObject[] Level19Contents;
	public GameObject[] Level20Contents;
	
	/// <summary>
	/// Re-enables the current level's end point at one less than the level number, so Level7 uses
	/// endPoints[6]. The checks are separate ifs, but levelState holds one value, so at most one
	/// matches, and any other state changes nothing. RestartGame schedules this two seconds after a
	/// restart.
	/// </summary>
	public void RestartAfterLevelComplete()
	{
		//endPoints after level restart once again active
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level1)
		{
			LevelManager.Instance.endPoints[0].SetActive(true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level2) 
		{
			LevelManager.Instance.endPoints[1].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level3) 
		{
			LevelManager.Instance.endPoints[2].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level4) 
		{
			LevelManager.Instance.endPoints[3].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level5) 
		{
			LevelManager.Instance.endPoints[4].SetActive(true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level6) 
		{
			LevelManager.Instance.endPoints[5].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level7) 
		{
			LevelManager.Instance.endPoints[6].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level8) 
		{
			LevelManager.Instance.endPoints[7].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level9) 
		{
			LevelManager.Instance.endPoints[8].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level10) 
		{
			LevelManager.Instance.endPoints[9].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level11)
		{
			LevelManager.Instance.endPoints[10].SetActive(true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level12) 
		{
			LevelManager.Instance.endPoints[11].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level13)
		{
			LevelManager.Instance.endPoints[12].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level14) 
		{
			LevelManager.Instance.endPoints[13].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level15)
		{
			LevelManager.Instance.endPoints[14].SetActive(true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level16) 
		{
			LevelManager.Instance.endPoints[15].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level17) 
		{
			LevelManager.Instance.endPoints[16].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level18)
		{
			LevelManager.Instance.endPoints[17].SetActive(true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level19)
		{
			LevelManager.Instance.endPoints[18].SetActive (true);
		}
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level20) 
		{
			LevelManager.Instance.endPoints[19].SetActive (true);
		}
	}
	
	/// <summary>
	/// Restarts the current level without changing levelState. The timer values match
	/// SetLevel's, and GoToNextLevel's for levels 2 to 20.
	/// </summary>
	public void RestartGame()
	{
		// Clears held inputs, switches the arrows back to the car set and closes the pause,
		// completion and game-over screens. The restart then begins from the same input and screen
		// state as a fresh level.
		LevelManager.Instance.FollowEndPoint = false;
		GameMangInstance.keyPressedSpeed = false;
		GameMangInstance.keyPressedReverse = false;
		GameMangInstance.keyPressedBrake = false;
		keyPressedRight = false;
		keyPressedLeft = false;
		GameMangInstance.PlayerArrowShow ();
		GameMangInstance.FountainArrowHide ();
		PauseMenu.SetActive (false);
		LevelCompleteMenu.SetActive (false);
		nextBtnHideInLevelCmplt.SetActive (false);
		// The end point returns only after the delay. Invoke counts scaled time, and timeScale is
		// set to 1 a few lines below in this same call, so the two seconds pass at normal speed
		// even when restarting from pause.
		Invoke ("RestartAfterLevelComplete", 2);
		mainState = MainState.PlayingMenu;
		// LevelManager is re-enabled here just as in GoToNextLevel, before the per-level block
		// runs.
		LevelManager.Instance.enabled = true;
		PlayingModeMenu.SetActive(true);
		FountainControll = false;
		Time.timeScale = 1;
		GameOverMenu.SetActive (false);
		
		// Each block reuses the current level's start point and timer, turns the level's content
		// root on and re-enables its leading children. It also re-enables the end point's first
		// child. At Level1 the car goes to startPoints[0] with 150 seconds. If Level1Contents has
		// 5 entries, children 0 to 4 of ContentsForLevels[0] are re-enabled and a sixth child
		// keeps its state.
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level1)
		{
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[0].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[0].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 150;
			LevelManager.Instance.ContentsForLevels[0].SetActive(true);
			//content child active:
			for(int i = 0; i < Level1Contents.Length; i++)
			{
				// The child count comes from Level1Contents.Length, not from the transform's
				// childCount, so the serialized array must be kept in step with the scene
				// hierarchy.
				LevelManager.Instance.ContentsForLevels[0].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[0].transform.GetChild(0).gameObject.SetActive (true);
			
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level2)
		{
						
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[1].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[1].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 145;
			LevelManager.Instance.ContentsForLevels [1].SetActive (true);
			//content child active:
			for(int i = 0; i < Level2Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[1].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[1].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level3)
		{	
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[2].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[2].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 140;
			LevelManager.Instance.ContentsForLevels[2].SetActive(true);
			//content child active:
			for(int i = 0; i < Level3Contents.Length; i++)
			{ 
				LevelManager.Instance.ContentsForLevels[2].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[2].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level4)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[3].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[3].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 135;
			LevelManager.Instance.ContentsForLevels[3].SetActive(true);
			//content child active:
			for(int i = 0; i < Level4Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[3].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[3].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level5)
		{
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[4].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[4].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 130;
			LevelManager.Instance.ContentsForLevels[4].SetActive(true);
			//content child active:
			for(int i = 0; i < Level5Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[4].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[4].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level6)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[5].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[5].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 125;
			LevelManager.Instance.ContentsForLevels[5].SetActive(true);
			//content child active:
			for(int i = 0; i < Level6Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[5].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[5].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level7)
		{
			
						
			PlayerCar.transform.position = LevelManager.Instance.startPoints[6].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[6].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 120;
			LevelManager.Instance.ContentsForLevels[6].SetActive(true);
			//content child active:
			for(int i = 0; i < Level7Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[6].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[6].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level8)
		{
			
						
			PlayerCar.transform.position = LevelManager.Instance.startPoints[7].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[7].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 115;
			LevelManager.Instance.ContentsForLevels[7].SetActive(true);
			//content child active:
			for(int i = 0; i < Level8Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[7].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[7].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level9)
		{
			
				
			PlayerCar.transform.position = LevelManager.Instance.startPoints[8].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[8].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[8].SetActive(true);
			//content child active:
			for(int i = 0; i < Level9Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[8].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[8].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		// Level10 restarts with 100 seconds, lower than both Level9 and Level11 at 110.
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level10)
		{
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[9].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[9].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			LevelManager.Instance.ContentsForLevels[9].SetActive(true);
			//content child active:
			for(int i = 0; i < Level10Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[9].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[9].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level11)
		{
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[10].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[10].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[10].SetActive(true);
			//content child active:
			for(int i = 0; i < Level11Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[10].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[10].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level12)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[11].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[11].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[11].SetActive(true);
			//content child active:
			for(int i = 0; i < Level12Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[11].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[11].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level13)
		{
			
		
			PlayerCar.transform.position = LevelManager.Instance.startPoints[12].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[12].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[12].SetActive(true);
			//content child active:
			for(int i = 0; i < Level13Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[12].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[12].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level14)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[13].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[13].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[13].SetActive(true);
			//content child active:
			for(int i = 0; i < Level14Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[13].transform.GetChild(i).gameObject.SetActive(true);
			}
			
			//Coins:
			LevelManager.Instance.endPoints[13].transform.GetChild(0).gameObject.SetActive (true);


		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level15)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[14].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[14].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 110;
			LevelManager.Instance.ContentsForLevels[14].SetActive(true);
			//content child active:
			for(int i = 0; i < Level15Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[14].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[14].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level16)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[15].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[15].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			LevelManager.Instance.ContentsForLevels[15].SetActive(true);
			//content child active:
			for(int i = 0; i < Level16Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[15].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[15].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level17)
		{
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[16].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[16].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			LevelManager.Instance.ContentsForLevels[16].SetActive(true);
			//content child active:
			for(int i = 0; i < Level17Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[16].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[16].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level18)
		{
			
						
			PlayerCar.transform.position = LevelManager.Instance.startPoints[17].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[17].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 100;
			LevelManager.Instance.ContentsForLevels[17].SetActive(true);
			//content child active:
			for(int i = 0; i < Level18Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[17].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[17].transform.GetChild(0).gameObject.SetActive (true);

		}
		
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level19)
		{
			
						
			PlayerCar.transform.position = LevelManager.Instance.startPoints[18].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[18].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 90;
			LevelManager.Instance.ContentsForLevels[18].SetActive(true);
			//content child active:
			for(int i = 0; i < Level19Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[18].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[18].transform.GetChild(0).gameObject.SetActive (true);


		}
		
		// Level20 restarts here with 80 seconds and index 19, even though GoToNextLevel has no
		// branch that advances past it.
		if(LevelManager.Instance.levelState == LevelManager.LevelState.Level20)
		{
			
			
			PlayerCar.transform.position = LevelManager.Instance.startPoints[19].transform.position;
			PlayerCar.transform.forward = LevelManager.Instance.startPoints[19].transform.forward;
			ScoringScript.ScoringInstance.SecondsRemainig = 80;
			LevelManager.Instance.ContentsForLevels[19].SetActive(true);
			//content child active:
			for(int i = 0; i < Level20Contents.Length; i++)
			{
				LevelManager.Instance.ContentsForLevels[19].transform.GetChild(i).gameObject.SetActive(true);
			}
			//Coins:
			LevelManager.Instance.endPoints[19].transform.GetChild(0).gameObject.SetActive (true);
		}
		
		

		
		//after the level Complete hide the fountain
		LevelManager.Instance.WaterFount.SetActive(false);
		
		// The same closing resets as GoToNextLevel. In addition, ScoringScript is re-enabled,
		// which matters when restarting from pause, where it was disabled.
		GameMangInstance.PlayerCar.SetActive (true);
		GameMangInstance.CarFollowingCamera.SetActive (true);
		GameMangInstance.FountainFollowingCamers.SetActive (false);
		
		//for new level the default value is rest:
		FireSlider.value = 100;
		WaterSlider.value = 0;
		GameMangInstance.TimingForWater = 0;
		ScoringScript.ScoringInstance.enabled = true;

		
		// Music is restored as in PlayInPauseMode. Only a saved 0 unmutes gameAudio[0]; a 1 or a
		// missing key leaves its mute as it is.
		if(PlayerPrefs.HasKey("musicstate"))
		{
			int state = PlayerPrefs.GetInt("musicstate");
			//on
			if(state == 0)
			{
				soundScript.SoundInstance.gameAudio[0].mute = false;	
			}
		}

	}
	
	//MainMenu and Back to main menu is same
	public void MainMenuFunction()
	{
		// Returns to the menu by reloading the SmallTown scene rather than switching canvases.
		// timeScale is a global value that a scene load does not reset, so it is set back to 1
		// here, which covers calls made from pause or the completion screen.
		ShowAds.ShowStartApp ();
		Application.LoadLevel("SmallTown");
		LevelCompleteMenu.SetActive(false);
		Time.timeScale = 1;
		mainState = MainState.PlayingMenu;
	}
	
	//QuitNo and QuitYes function
	public void QuitYesFunction()
	{
		
		// Application.Quit ends a built player. It is ignored when running in the editor.
		Application.Quit();
	}
	
	public void QuitNoFunction()
	{
		// The same end state as the QuitMenu Escape branch, plus timeScale set to 1.
		QuitMenu.SetActive(false);
		MainMenu.SetActive(true);
		Time.timeScale = 1;
		mainState = MainState.MainMenu;
		
	}
	
	//LevelMode
	public void LevelMode()
	{
		// Opens the first level page. Paging between the two pages does not change mainState,
		// which stays LevelMenu, so Escape still returns to the main menu from either page.
		levelMenu1.SetActive(true);
		MainMenu.SetActive(false);
		mainState = MainState.LevelMenu;
		MainMenuControllsMenu.SetActive (false);
	}
	
	public void LevelMenu1ShowFun()
	{
		levelMenu1.SetActive (true);
		levelMenu2.SetActive (false);
	}
	
	public void LevelMenu2ShowFun()
	{
		levelMenu1.SetActive (false);
		levelMenu2.SetActive (true);
	}
	
	public void MoreApps()
	{
		// Hands a fixed store URL to Application.OpenURL, which passes it to the platform to open.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=MileVio");
	}
	
	public void share()
	{
		// Passes a fixed title and URL to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL ("Fire Brigade Truck Simulator", "https://play.google.com/store/apps/details?id=com.milevio.firebrigade.truck.simulator");
	}
}
