/*
 * Drive-mode buttons, each loading its mode's scene and showing the assigned loading object; Home
 * shows an ad before returning to MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DriveMenu : MonoBehaviour {

	public GameObject loading;

	public void FreeRoam(){
		SceneManager.LoadScene ("Scene1");
		loading.SetActive (true);
	}

	public void CheckPoint(){
		SceneManager.LoadScene ("CheckPoint");
		loading.SetActive (true);
	}

	public void Traffic(){
		SceneManager.LoadScene ("TrafficMode");
		loading.SetActive (true);
	}
		
	public void Home(){
		AdsManager.Instance.ShowStartApp ();
		SceneManager.LoadScene ("MainMenu");
	}

}
