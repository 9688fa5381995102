/*
 * Refreshes the game-over panel every frame from GamePlayController's static coin and distance
 * values and the saved coin total. It records a new best distance when the current run beats the
 * stored one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanelScript : MonoBehaviour {
	
	public Text LevelCoins;
	public Text TotalCoins;
	public Text LevelDistance;
	public Text BestDistance;
	public GameObject NewStriker;

    void Start ()
	{
	

 	}
	
	// Update is called once per frame
	void Update () {


        LevelCoins.text = "" + GamePlayController.collectedCoinsCounts.ToString();

       

		TotalCoins.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();

		LevelDistance.text = "" + GamePlayController.distanceTravelled;



		// Strictly greater, so matching the best does not count; for example, 120.4 against 100
		// saves 120.4 and shows 120.
		if (PlayerPrefs.GetFloat ("BestDistance", 0) < GamePlayController.distanceTravelled) 
		{

			NewStriker.SetActive (true);

			PlayerPrefs.SetFloat ("BestDistance", GamePlayController.distanceTravelled);
		}
		
		BestDistance.text = "" + Mathf.RoundToInt (PlayerPrefs.GetFloat ("BestDistance", 0));
	


	}
}
