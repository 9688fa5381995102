/*
 * Runs the environment-selection screen: it unlocks paid environments with saved coins, shows the
 * coin total, steps through a four-page carousel and loads the chosen level by scene name. Unlock
 * state is kept in PlayerPrefs as counters. Start reads them to remove locks, and the Purchase
 * methods write them, so an unlock lasts into later visits. Environment2, 3 and 4 pair with
 * Snow/Lock1, Desert/Lock2 and Rain/Lock3. BackBtn shows an AdMob interstitial before leaving,
 * unless ads are switched off.
 */
using UnityEngine;
using UnityEngine.UI;


public class EnvironmentScript : MonoBehaviour {

    
	public GameObject All_Scenes;
	public GameObject Lock1;
	public GameObject Lock2;
	public GameObject Lock3;

	public GameObject Desert;
	public GameObject Snow;
	public GameObject Rain;
	public Text CoinsText;
	public GameObject InsufficientCoinsText;
	public GameObject SorryBox;
	public GameObject SuccessBox;


	/// <summary>
	/// Carousel page currently shown, starting on the first.
	/// </summary>
	private int SceneNum = 1;

	// Use this for initialization
    void Start()
    {

        // Any value of 1 or more counts as unlocked, because the Purchase methods increment the
        // flag rather than set it.
        if (PlayerPrefs.GetInt("Environment2") >= 1)
        {

            Lock1.SetActive(false);
            Snow.GetComponent<Button>().interactable = true;

        }


        if (PlayerPrefs.GetInt("Environment3") >= 1)
        {

            Lock2.SetActive(false);

            Desert.GetComponent<Button>().interactable = true;


        }

        if (PlayerPrefs.GetInt("Environment4") >= 1)
        {


            Lock3.SetActive(false);


            Rain.GetComponent <Button>().interactable = true ;


        }



    }
	
	// Update is called once per frame
	void Update () {

		// Re-reads the saved total every frame, so a purchase shows on the next frame with no
		// extra refresh code.
		CoinsText.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();

	}



	public void VillageBtn(){

		Application.LoadLevel ("Village");

	}

	public void DesertBtn(){
		
		Application.LoadLevel ("Desert");
		
	}
	
	public void SnowBtn(){
		
		Application.LoadLevel ("Snow");
		
	}
	
	public void RainBtn()
	{

        Application.LoadLevel("Rain");


    }
	
	public void BackBtn(){
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {
			// Looks up the object tagged Admob at click time; a ShowAds value of 1 or more, set by
			// GameManager.remove_ads, skips this.
			GameObject.FindWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
				}

		Application.LoadLevel ("CarSelection");
	}

	public void RewardBtn(){

		
	}

	public void OKBtn(){

		SorryBox.SetActive (false);


	}

	public void OkSuccess(){

		SuccessBox.SetActive (false);


	}
	
	public void Purchase1(){

		// Exactly 10000 coins is enough. 10500 coins leaves 500.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {

						// Deducts first, then enables the Snow button and hides its lock for this
						// visit, and last bumps the saved flag that Start checks on later visits.
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);


						Snow.GetComponent<Button> ().interactable = true;

						Lock1.SetActive (false);

						PlayerPrefs.SetInt ("Environment2", PlayerPrefs.GetInt ("Environment2") + 1);
				} else {

						// Nothing is deducted or saved on this path.
						InsufficientCoinsText.SetActive (true);

				}

	}
	
	public void Purchase2(){

		// Same check: 20000 or more is needed.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 20000) {

			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 20000);


			Desert.GetComponent<Button>().interactable = true ;
			
			Lock2.SetActive(false);

			PlayerPrefs.SetInt ("Environment3",PlayerPrefs.GetInt ("Environment3") + 1);
						} else {

			InsufficientCoinsText.SetActive (true);

				}


	}
	
	public void Purchase3(){

	
		// Same check: 30000 or more is needed.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 30000) {

			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 30000);


			Rain.GetComponent<Button>().interactable = true ;
			
			Lock3.SetActive(false);

			PlayerPrefs.SetInt ("Environment4",PlayerPrefs.GetInt ("Environment4") + 1);
						} else {

			InsufficientCoinsText.SetActive (true);
				}

	}

	public void Next_Scene() {

		CloseAllScenes ();

		// SceneNum 1..4 maps to All_Scenes children 0..3. The arrow buttons are looked up by name
		// on every press.
		if (SceneNum <= 4) {

						SceneNum++;
		
						// Only the end pages change the arrows; page 3 is reached from page 2,
						// where both arrows are already interactable.
						switch (SceneNum) {
			
						case 1:
								All_Scenes.transform.GetChild (0).gameObject.SetActive (true);

								GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = false ;
								GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = true ;

								break;
			
						case 2:
								All_Scenes.transform.GetChild (1).gameObject.SetActive (true);

								GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = true ;
								GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = true ;
								
								break;

						case 3:
				                All_Scenes.transform.GetChild (2).gameObject.SetActive (true);
				                break;

						case 4:

								All_Scenes.transform.GetChild (3).gameObject.SetActive (true);
								
								GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = true ;
								GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = false ;
								
								break;
			
						}
				}
		
	}

	public void Previous_Scene() {

		CloseAllScenes ();

		if (SceneNum <= 4) {
			
			// Example: on page 3, a press makes SceneNum 2, shows child 1 and enables both arrows.
			SceneNum--;
			
			switch (SceneNum) {
				
			case 1:
				All_Scenes.transform.GetChild (0).gameObject.SetActive (true);
				
				GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = false ;
				GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = true ;
				
				break;
				
			case 2:
				All_Scenes.transform.GetChild (1).gameObject.SetActive (true);
				
				GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = true ;
				GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = true ;
				
				break;
				
			case 3:
				All_Scenes.transform.GetChild (2).gameObject.SetActive (true);

				GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = true ;
				GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = true ;

				break;

			case 4:
				
				All_Scenes.transform.GetChild (3).gameObject.SetActive (true);
				
				GameObject.Find ("Btn_Left").GetComponent<Button> ().interactable = true ;
				GameObject.Find ("Btn_Right").GetComponent<Button>().interactable = false ;
				
				break;
			
			}
		}
		
	}

	public void CloseAllScenes(){
		// Hides every page so that only the one the caller then activates is visible.
		for (int i=0; i < All_Scenes.transform.childCount; i++) {

			All_Scenes.transform.GetChild (i).gameObject.SetActive (false);
			
		}
		
	}

}
