/*
 * Toggles the in-game panel and options menu; check records whether they are open, and each
 * opening also shows an ad. Start hides both, so the first call to Show opens them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowPanel : MonoBehaviour {

	GameObject panel;
	GameObject panel1;
	GameObject optionsMenu;
	GameObject optionsPanel;

	bool check = false;


	// Use this for initialization
	void Start () {

		panel = GameObject.Find ("Panel");
		panel.SetActive (false);


		optionsMenu = GameObject.Find ("Options Menu");

		if (optionsMenu) {
			optionsMenu.SetActive (false);
		}

		
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void Show(){
		if (check == false) {
			check = true;
			panel.SetActive (true);
			optionsMenu.SetActive (true);
			AdsManager.Instance.ShowUnityAdd ();
		} else {
			panel.SetActive (false);
			optionsMenu.SetActive (false);
			check = false;
		}
	
	}

}
