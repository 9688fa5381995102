/*
 * Holds game-wide settings and counters in one object, created on first use and reached through
 * GameManager.Instance. It is a plain class rather than a Unity component, so its fields keep
 * their values across scene loads while the application runs. None of them is saved to disk; only
 * remove_ads writes to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameManager
{
    private static GameManager instance;
    public int Level = 1;
    public int LevelUnlock = 1;
    public int Environment1 = 0;
    public int Environment2 = 0;
    public int Environment3 = 0;
    public int Vehicle;
    public bool race = false;
    public bool SoundOnIdle = false;
	public bool Gamewin=false;
	public bool isSeatBeltOn = false;
	public bool isEngineOn = false;
	public int currentCamera=0;
	public Camera camera;
	public float steerAngle=0;
	public int timerTime=0;
	public int mainMenuAdsCounter;
    public int finalSceneAdsCounter = 0;
    public int numBoxes = 0;
    public int SelSceneAdsCounter = 0;
    public int MainSceneAdsCounter = 0;
    public bool isNextLevelLoaded = false;
    public bool IsFirstTime = false;
    public bool IsFirstTimeADMob = false;
    public bool isTheifCaught = false;
    public bool isReqProduct = false;
    public int chartboostCounter = 0;
    public bool isChartBoostEnable;

    public string collisionObj = "random";
    public int currentLevel = 1;
    public int selectedTrack = 1;
    public int selectedMode = 2;
    public int selectedCar = 1;
    public int score = 0;
    public bool isbreakenable=true;
    public bool helpEnable = true;
    private GameObject gameSound;
    public GameObject SpeedText;
    public bool donate = false;
    public int addCounter=0;
    public bool restoreButtonClicked = false;
    public bool pauseStatus = false;
    public string Addstatus;

    public bool gameoverStatus = false;

    public bool startTimer = false;

    public bool countingStatus = false;
	public bool DialogEnable = false;


    /// <summary>
    /// Private, so the only instance is the one that Instance hands out.
    /// </summary>
    private GameManager() { }

    public static GameManager Instance
    {
        get
        {
            // Created on first access; every later call returns the same object.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public void remove_ads()
    {
        // Stored in PlayerPrefs, so ads stay off after a restart; the ad checks in the scene
        // scripts treat any value of 1 or more as off.
        PlayerPrefs.SetInt("ShowAds", 1);
    }



}
