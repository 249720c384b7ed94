/*
 * Runs the checkpoint course. The trigger holding this script jumps from scene object P1 to P2 and
 * onward each time something enters it, and the pointer aims at the current checkpoint. After the
 * last checkpoint it shows the win screen and an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckPointCollision : MonoBehaviour {

	Text remainingTime;
	public static float time;

	GameObject pos;
	int num;
	GameObject won;
	Text text;
	bool check = false;
	bool timeCheck = false;
	GameObject btnPlayMore;
	bool win; 

	GameObject backWinLose;
	GameObject pointer;
	GameObject loosePanel;

	// Use this for initialization
	void Start () {
		backWinLose = GameObject.Find ("BackWinLose");
		backWinLose.SetActive (false);
		win = false;

		// Static so that RemainingTime can read and display it.
		time = 4f;

		loosePanel = GameObject.Find ("LoosePanel");
		loosePanel.SetActive (false);

		won = GameObject.Find ("Won");
		text = GameObject.Find ("Won").GetComponent<Text> ();
		text.text = string.Empty;

		num = 1;
		pos = GameObject.Find ("P" + num);

		pointer = GameObject.FindGameObjectWithTag ("Pointer");

		transform.position = pos.transform.position;

		PointerLookAt.target = pos.transform;
	}

	void Update(){
	}


	void OnTriggerEnter(Collider other){

		// Any collider counts. Entering P1 makes num 2, so entering P36 makes num 37.
		num++;
		pos = GameObject.Find ("P" + num);

		if (num < 37) {
			transform.position = pos.transform.position;
			PointerLookAt.target = pos.transform;
		}

		if (num == 37) {

			win = true;
			Debug.Log ("You Win");

			backWinLose.SetActive (true);
			loosePanel.SetActive (true);
			text.text = "You Win!";


			GetComponent<Renderer>().enabled = false;
			GameObject pointer = GameObject.FindGameObjectWithTag ("Pointer");
			pointer.SetActive (false);

			AdsManager.Instance.ShowUnityAdd ();

		} 


		// Entering P5, P10 and so on up to P30 triggers these ads.
		if (num == 6 || num == 11 || num == 16 || num == 21 || num == 26 || num == 31) {
			AdsManager.Instance.ShowHeyzappadd ();
		}
	}

	public void Home(){
		SceneManager.LoadScene ("MainMenu");
	}

	public void PlayMore(){
		AdsManager.Instance.ShowUnityAdd ();
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
	}
}
