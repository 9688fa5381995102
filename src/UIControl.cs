/*
 * Exposes its last-awakened instance as Static and shows the coin-award message.
 */
using UnityEngine;

public class UIControl : MonoBehaviour {

	public static UIControl Static;
	public GameObject CoinAwardMessage;

	void Awake () {
		Static = this;
	}

	public void showCoinAwardMessage () {
		CoinAwardMessage.SetActive (true);
	}
}
