/*
 * Turns on a loading screen and then loads a scene by build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadingScript : MonoBehaviour {

	public 	GameObject loadingScreen;

	public void SimpleLoading(int index){
		StartCoroutine (SimpleDelayLoading (index));
	}
	
	/// <summary>
	/// Waits one second, shows loadingScreen, waits one more second and then starts the async load.
	/// </summary>
	IEnumerator SimpleDelayLoading(int index){
		yield return new WaitForSeconds (1.0f);
		loadingScreen.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		SceneManager.LoadSceneAsync (index);
	}
}
