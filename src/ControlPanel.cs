/*
 * Pause-menu buttons: Resume restores the normal time scale and hides the panel and options menu,
 * and Home loads MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlPanel : MonoBehaviour {


	GameObject panel;
	GameObject optionsMenu;

	// Use this for initialization
	void Start () {

		panel = GameObject.Find ("Panel");

		optionsMenu = GameObject.Find ("Options Menu");
	}

	public void Resume(){
		Time.timeScale = 1.0f;

		panel.SetActive (false);

		optionsMenu.SetActive (false);
	}

	public void Home(){
		SceneManager.LoadScene ("MainMenu");
	}
}
