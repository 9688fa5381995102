/*
 * Runs a car-picker screen. NextBtn and PreviousBtn step CarNum through the children of Cars, show
 * one car at a time and turn off an arrow at either end. PlayNextBtn turns Count into a zero-based
 * "ActiveBike" value in PlayerPrefs, which GamePlayButtonsScript reads in the next scene to enable
 * the matching car. Both buttons that leave the screen may first show a Unity Ads video, unless
 * the "ShowAds" pref is 1 or more.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class CarSelection : MonoBehaviour {

	public GameObject Cars;
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Previous;
	public GameObject Next;
	/// <summary>
	/// One-based position in the list; the child index shown is CarNum - 1.
	/// </summary>
	private int CarNum;
	/// <summary>
	/// Set only when a switch case matches; PlayNextBtn reads this rather than CarNum.
	/// </summary>
	private int Count;
	public bool isFirstTime;

	// Use this for initialization
	void Start () {
		
		CarNum = 1;
		Count = 1;
		Car1.SetActive (true);

	}


	// Update is called once per frame
	void Update () {


	}
	public void NextBtn(){
		
		// Hides every car first, so only the car picked below can be visible.
		All_Cars_Off ();
		
		// Both arrows start enabled and only cases 1 and 10 turn one off, so cases 3 to 9 rely on
		// this reset.
		Previous.SetActive (true);
		Next.SetActive (true);

		if (CarNum <= 10) {
			
			CarNum++;
			
			// Example: on car 4, a press makes CarNum 5, shows child 4 and sets Count to 5.
			switch (CarNum) {
				
			case 1:
				Cars.transform.GetChild (0).gameObject.SetActive (true);
				Previous.SetActive (false);
				Next.SetActive (true);
				Count = 1;
				break;

			case 2:
				Cars.transform.GetChild (1).gameObject.SetActive (true);
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 2;
				break;

			case 3:
				Cars.transform.GetChild (2).gameObject.SetActive (true);
				Count = 3;
				break;

			case 4:
				Cars.transform.GetChild (3).gameObject.SetActive (true);
				Count = 4;
				break;

			case 5:
				Cars.transform.GetChild (4).gameObject.SetActive (true);
				Count = 5;
				break;

			case 6:
				Cars.transform.GetChild (5).gameObject.SetActive (true);
				Count = 6;
				break;

			case 7:
				Cars.transform.GetChild (6).gameObject.SetActive (true);
				Count = 7;
				break;

			case 8:
				Cars.transform.GetChild (7).gameObject.SetActive (true);
				Count = 8;
				break;

			case 9:
				Cars.transform.GetChild (8).gameObject.SetActive (true);
				Count = 9;
				break;

			case 10:
				Cars.transform.GetChild (9).gameObject.SetActive (true);
				Previous.SetActive (true);
				Next.SetActive (false);
				Count = 10;
				break;
				
			
			}
		}



	}

	public void PreviousBtn(){

		All_Cars_Off ();

		Previous.SetActive (true);
		Next.SetActive (true);

		if (CarNum <= 10) {
			
			// Same mapping as NextBtn, stepping backwards; reaching 1 hides Previous.
			CarNum--;
			
			switch (CarNum) {
				
			case 1:
				Cars.transform.GetChild (0).gameObject.SetActive (true);
				Previous.SetActive (false);
				Next.SetActive (true);
				Count = 1;
				break;
				
			case 2:
				Cars.transform.GetChild (1).gameObject.SetActive (true);
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 2;
				break;
				
			case 3:
				Cars.transform.GetChild (2).gameObject.SetActive (true);
				Count = 3;
				break;
				
			case 4:
				Cars.transform.GetChild (3).gameObject.SetActive (true);
				Count = 4;
				break;
				
			case 5:
				Cars.transform.GetChild (4).gameObject.SetActive (true);
				Count = 5;
				break;
				
			case 6:
				Cars.transform.GetChild (5).gameObject.SetActive (true);
				Count = 6;
				break;
				
			case 7:
				Cars.transform.GetChild (6).gameObject.SetActive (true);
				Count = 7;
				break;
				
			case 8:
				Cars.transform.GetChild (7).gameObject.SetActive (true);
				Count = 8;
				break;
				
			case 9:
				Cars.transform.GetChild (8).gameObject.SetActive (true);
				Count = 9;
				break;
				
			case 10:
				Cars.transform.GetChild (9).gameObject.SetActive (true);
				Previous.SetActive (true);
				Next.SetActive (false);
				Count = 10;
				break;
				
				
			}
		}


	}

	public void All_Cars_Off(){

		// Walks every child of Cars, not a fixed ten, so any extra children are hidden too.
		for (int i=0; i < Cars.transform.childCount; i++) {

			Cars.transform.GetChild (i).gameObject.SetActive (false);

		}

	}

	public void PlayNextBtn(){

		// Count 1..10 becomes ActiveBike 0..9; for example, Count 3 stores 2, which enables Car3
		// in GamePlayButtonsScript.
		switch (Count) {

		case 1:
			
			PlayerPrefs.SetInt("ActiveBike",0);

			break;


		case 2:
			
			PlayerPrefs.SetInt("ActiveBike",1);
			
			break;

		case 3:
			
			PlayerPrefs.SetInt("ActiveBike",2);
			
			break;

		case 4:
			
			PlayerPrefs.SetInt("ActiveBike",3);
			
			break;

		case 5:
			
			PlayerPrefs.SetInt("ActiveBike",4);
			
			break;

		case 6:
			
			PlayerPrefs.SetInt("ActiveBike",5);
			
			break;

		case 7:
			
			PlayerPrefs.SetInt("ActiveBike",6);
			
			break;

		case 8:
			
			PlayerPrefs.SetInt("ActiveBike",7);
			
			break;

		case 9:
			
			PlayerPrefs.SetInt("ActiveBike",8);
			
			break;

		case 10:
			
			PlayerPrefs.SetInt("ActiveBike",9);
			
			break;

		}
		print ("ActiveBike" + PlayerPrefs.GetInt ("ActiveBike"));
		// A ShowAds value below 1 means ads are on; GameManager.remove_ads sets it to 1. The video
		// is shown only if Unity Ads reports it ready, and the scene loads either way.
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {
						if (Advertisement.IsReady ()) {

								Advertisement.Show ();

						}
				}
		Application.LoadLevel ("EnvironmentScene");


	}

	public void BackBtn(){
		if (PlayerPrefs.GetInt ("ShowAds") < 1) {

			if(Advertisement.IsReady()){

			Advertisement.Show ();


			}
		}

		

		Application.LoadLevel ("MainMenu");
	}

}
