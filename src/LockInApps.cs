/*
 * On first start, when isFirstTime is not set, sets it and turns on removeAds.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!PlayerPrefsX.GetBool ("isFirstTime")) {
			PlayerPrefsX.SetBool ("isFirstTime", true);
			PlayerPrefsX.SetBool ("removeAds", true);
		}
	}	
}
