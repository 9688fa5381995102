/*
 * Runs a Unity main menu. It toggles global audio by swapping two sound button objects and setting
 * the AudioListener volume. It shows or hides the banner and purchase button from the "ShowAds"
 * PlayerPrefs value, and it opens store pages or quits. Play shows a loading object, waits, may
 * show an interstitial, then loads the car selection scene asynchronously. Purchase dialogs open
 * and close through UI callbacks, and the purchase itself goes through IAPManager.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
public class main_menu_script : MonoBehaviour {

	public enum DevName{
		quatavo,
		garvatia,
		tribune,
		PELDERIX
	}

    public GameObject SoundON,SoundOFF;
    public GameObject Loading;
    public GameObject Dialog_AdsPurchased;
    public GameObject Dialog_AdsNotPurchased;
    public GameObject Buy_Dialog;
   public GameObject purchasesButton;

    public DevName accountName;
	void OnEnable()
	{
		CheckPurchasesButton ();
	}
	void CheckPurchasesButton()
	{
		// A missing "ShowAds" key reads as 0, so the button stays visible until a value of 1 or
		// more is stored.
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {
			purchasesButton.SetActive (true);
		} else {
			purchasesButton.SetActive (false);
		}
	}


    void Start () {

        SoundON.SetActive(true);
        SoundOFF.SetActive(false);
        CheckForBanner();
    }

	// Update is called once per frame
	void Update () {

	}

    public void play(){
        Loading.SetActive(true);
        StartCoroutine(Play_Button());
        print("i am playin");
        // Setting timeScale to 1 lets the scaled-time wait in Play_Button finish even if the game
        // was left paused at timeScale 0.
        Time.timeScale = 1;
    }

    IEnumerator Play_Button()
    {
        // Waits three seconds of scaled time while the loading object is shown.
        yield return new WaitForSeconds(3);
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {
			GameObject.FindWithTag ("Admob").GetComponent<AdmobAds> ().ShowInterstitial ();
		}
		// Yielding the async operation keeps the coroutine running until the scene has loaded.
		yield return SceneManager.LoadSceneAsync("CarSelection");
    }

    /// <summary>
    /// Method for redirecting Ratings on Play store
    /// </summary>
    public void RateUS()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
    }
    /// <summary>
	/// Link to More Games Page
    /// </summary>
	public void more(){
		// Compares the enum's name as a string, so a value outside the four named members opens
		// nothing.
		if (accountName.ToString() == "quatavo") {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Alpha");
		}else if (accountName.ToString()=="garvatia"){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Beta");
		}else if (accountName.ToString()=="tribune"){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Gamma");
		}else if (accountName.ToString()=="PELDERIX"){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Delta");
		}
	}

    /// <summary>
    /// Method for Exit the Game
    /// </summary>
    public void Exit(){
        Application.Quit();
    }


    /// <summary>
    /// Method for Play the background Music
    /// </summary>
    public void SoundOFfBtn(){
        SoundOFF.SetActive(false);
        SoundON.SetActive(true);
        // Volume 1 is full global volume; SoundOn sets 0, which mutes all audio.
        AudioListener.volume = 1;
    }

    /// <summary>
    /// Method for Stop the background Music
    /// </summary>
    public void SoundOn()
    {
        SoundOFF.SetActive(true);
        SoundON.SetActive(false);
        AudioListener.volume = 0;
    }

    public void CheckForBanner()
	{
		if (PlayerPrefs.GetInt ("ShowAds") <1 ) {
			GameObject.FindWithTag ("Admob").GetComponent<AdmobAds> ().bannerView.Show ();
		}else{
			GameObject.FindWithTag ("Admob").GetComponent<AdmobAds> ().bannerView.Hide ();
		}
    }

    public void AdsPurchased()
    {
        Dialog_AdsPurchased.SetActive(true);
		// Re-reads "ShowAds" so the purchase button hides once a value of 1 or more has been
		// stored.
		CheckPurchasesButton ();
    }

    public void AdsNotPurchased()
    {
        Dialog_AdsNotPurchased.SetActive(true);
    }

    public void Close_Dialogs()
    {
        Dialog_AdsPurchased.SetActive(false);
        Dialog_AdsNotPurchased.SetActive(false);
        Buy_Dialog.SetActive(false);

    }
    public void Show_Dialog()
    {
        Buy_Dialog.SetActive(true);
    }
    public void Removeads()
    {
        IAPManager.instance.BuyNoAd();
        Buy_Dialog.SetActive(false);

    }

}
