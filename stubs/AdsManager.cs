// Stand-in for the ad service: no ad is shown, each call only logs which one would be.
using UnityEngine;

public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowUnityAdd () {
		Debug.Log ("ad: Unity");
	}

	public void ShowHeyzappadd () {
		Debug.Log ("ad: Heyzap");
	}

	public void ShowStartApp () {
		Debug.Log ("ad: StartApp");
	}
}
