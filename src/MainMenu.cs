/*
 * Main-menu buttons: Drive and Garage load those scenes, Quit closes the application (it is
 * ignored in the editor), and the last two open store pages in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	public void Drive () {
		SceneManager.LoadScene ("Drive");
	}

	public void Garage(){
		SceneManager.LoadScene ("Garage");
	}

	public void Quit(){
		Application.Quit ();

	}

	public void MoreGames(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void RateUs(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.drivinggame");
	}


}
