/*
 * Handles the gameplay scene's buttons. On enable it activates the car whose zero-based index
 * CarSelection saved as ActiveBike. Pause and resume freeze and restore time through
 * Time.timeScale. The exit and replay buttons rotate through three ad networks before leaving, and
 * the camera button switches between the main camera and the ten other camera objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class GamePlayButtonsScript : MonoBehaviour {
	
	public GameObject PausePanel;

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;
	public GameObject Car7;
	public GameObject Car8;
	public GameObject Car9;
	public GameObject Car10;

	/// <summary>
	/// Static, so ExitBtn and ReplayBtn share one rotation that carries across scene loads: 0 tries
	/// Unity Ads, 1 shows AdMob, 2 shows Chartboost, then it wraps to 0.
	/// </summary>
	public static int adsCounter=0;

    /// <summary>
    /// Press count written by Camera() and polled by Update rather than acted on in the click
    /// handler.
    /// </summary>
    public int a;

    public GameObject cammain;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject cam4;
    public GameObject cam5;
    public GameObject cam6;
    public GameObject cam7;
    public GameObject cam8;
    public GameObject cam9;
    public GameObject cam10;

    // Use this for initialization
    void Awake()
    {


    }

	void OnEnable () {

		print ("ActiveBike"+PlayerPrefs.GetInt("ActiveBike"));

		// A value outside 0 to 9 matches no case, which leaves every car as the scene set it.
		switch (PlayerPrefs.GetInt("ActiveBike")) {
			
		case 0:
			
			Car1.SetActive (true);
			
			break;
			
		case 1:
			
			Car2.SetActive (true);
			
			break;
			
		case 2:			
			
			Car3.SetActive (true);
			
			break;
			
		case 3:
			
			Car4.SetActive (true);
			
			break;
			
		case 4:
			
			Car5.SetActive (true);
			
			break;

		case 5:
			
			Car6.SetActive (true);
			
			break;

		case 6:
			
			Car7.SetActive (true);
			
			break;

		case 7:
			
			Car8.SetActive (true);
			
			break;

		case 8:
			
			Car9.SetActive (true);
			
			break;

		case 9:
			
			Car10.SetActive (true);
			
			break;


		}

	}
	
	// Use this for initialization
	void Start () {
        // timeScale is global and a scene load does not reset it, so this starts the level at
        // normal speed whatever the previous scene left.
        Time.timeScale = 1;

        
	
	
	}

    // Update is called once per frame
    void Update () {

        // While a is 1 this runs again every frame; the first press shows only the main camera.
        if (a == 1) 
        {
            cammain.SetActive(true);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
            cam5.SetActive(false);
            cam6.SetActive(false);
            cam7.SetActive(false);
            cam8.SetActive(false);
            cam9.SetActive(false);
            cam10.SetActive(false);
        }

        // The second press enables all ten other cameras and hides the main one, then resets a, so
        // the next press returns to the main camera.
        if (a == 2)                       
        {
            cam1.SetActive(true);
            cam2.SetActive(true);
            cam3.SetActive(true);
            cam4.SetActive(true);
            cam5.SetActive(true);
            cam6.SetActive(true);
            cam7.SetActive(true);
            cam8.SetActive(true);
            cam9.SetActive(true);
            cam10.SetActive(true);

            cammain.SetActive(false);

            a= 0;
        }




    }

	public void PauseBtn(){
		
		// Zero stops physics and time-scaled updates until ResumeBtn or a leaving button sets it
		// back to 1.
		Time.timeScale = 0;
		
		PausePanel.SetActive (true);
		
	}
	
	public void ResumeBtn(){
		
		Time.timeScale = 1;
		
		PausePanel.SetActive (false);
		
	}
	
	public void ExitBtn(){
		
		Time.timeScale = 1;
		
		// With ShowAds at 1 or more, no ad is shown and adsCounter stays unchanged.
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {

						if (adsCounter == 0) {

								adsCounter = 1;

								if (Advertisement.IsReady ()) {

										Advertisement.Show ();

								}

						} else if (adsCounter == 1) {

								adsCounter = 2; 

								GameObject.FindGameObjectWithTag ("Admob").GetComponent<AdmobAds> ().ShowInterstitial ();

						} else if (adsCounter == 2) {

								adsCounter = 0; 
			
								ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
						}

				}

		

		Application.LoadLevel ("MainMenu");
		
	}
	public void ReplayBtn(){

		if (PlayerPrefs.GetInt ("ShowAds") < 1) {

						if (adsCounter == 0) {

								adsCounter = 1;

								if (Advertisement.IsReady ()) {
										
										Advertisement.Show ();
										
								}
								
						} else if (adsCounter == 1) {
								
								adsCounter = 2;
								
								GameObject.FindGameObjectWithTag ("Admob").GetComponent<AdmobAds> ().ShowInterstitial ();
								
						} else if (adsCounter == 2) {
								
								adsCounter = 0;
								
								ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
						}

				}
		// Restored after the ad call and before loading back to environment selection.
		Time.timeScale = 1;

        Application.LoadLevel("EnvironmentScene");


    }
	
	public void MainMenuBtn(){
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {

						if (Advertisement.IsReady ()) {
								
								Advertisement.Show ();
								
						}
				}
		Application.LoadLevel ("MainMenu");
		
	}
	
    public void Camera()
    {
        a++;
    }
 
}
