/*
 * Holds game-wide state in one lazily created object that every script reaches through
 * GameManager.Instance: selections, betting amounts, ad counters, scene object references and
 * status flags. It is a plain class rather than a component, so it lives in a static field and is
 * not tied to any scene.
 */
using UnityEngine;

public class GameManager {
	public int currentCamera;
	public Camera camera;
	public int selectedTrack = 1;
	public int selectedCar = 1;
	public float steerAngle;
	public int numofcollision = 0;
	public int mainMenuAdsCounter;
	public int BalanceAmount;
	public int BetAmount;
	public int HourseNumber;
	public int finalSceneAdsCounter;
	public GameObject postion1;
	public GameObject postion2;
	public GameObject postion3;
	public GameObject wibar;
	public GameObject bar;
	public GameObject SpeedUp;
	public GameObject Speedupplus;
	public GameObject slowdown;
	public int numBoxes;
	public int SelSceneAdsCounter;
	public bool isNextLevelLoaded;
	public bool IsFirstTime;
	public bool IsFirstTimeADMob;
	public int chartboostCounter;
	public bool isChartBoostEnable; 
	public int score;
	private GameObject gameSound;
	public int TimeCounter;
	public float motorSpeedIncreament;
	public bool pauseStatus;
	public bool gameoverStatus;
	public bool startTimer;
	public bool winselect=false;
	public bool placeselect=false;
	public bool isracingmood=false;
	public bool pausegame=false;
	public bool gameover=false;
	public bool isfirsttimeAdd=true;
	/// <summary>
	/// PostionCounter sets this to false in Start and counts horses only while it stays false.
	/// </summary>
	public bool gamewin=true;
	public int 	Showdialog =1;
	public bool IsfirstTimesel=true;
	public int winamount;
	public int loseamount;
	public bool countingStatus = false;
	public bool isenable=true;
	public bool showselect=true;
	public bool isFirsttimeHelp=true;
	public bool isFirsttimetlevel=true;
	public int loadlevel = 1;
	public bool raceStart;
	public GameObject horserunbtn;
	private static GameManager instance;
	/// <summary>
	/// The private constructor leaves Instance as the only way to get the object.
	/// </summary>
	private GameManager(){}
	 
	public static GameManager Instance{
		
		get{
			// The object is created on first access, so fields keep their initializers until some
			// script writes them.
			if (instance == null) {
				instance = new GameManager ();
			} 
			return instance;
		}
	}

	public void loadADObj()
	{
	}

}
