/*
 * Each frame, writes CheckPointCollision.time to TimeText with two decimals, so 4 becomes "4.00",
 * and colours it by how much time is left.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemainingTime : MonoBehaviour {

	Text remainingTime;


	// Use this for initialization
	void Start () {

		remainingTime = GameObject.Find ("TimeText").GetComponent<Text> ();
	}

	// Update is called once per frame
	void Update () {
		if (CheckPointCollision.time < 10) {
			remainingTime.color = Color.red;
		} else if (CheckPointCollision.time < 15 && CheckPointCollision.time > 10) {
			remainingTime.color = Color.yellow;
		} else {
			remainingTime.color = Color.green;
		}
		remainingTime.text = "REMAINING TIME : " + CheckPointCollision.time.ToString ("F2");
	}
}
