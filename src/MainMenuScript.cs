/*
 * Switches the main menu between its main panel, an exit dialog and level selection. Each button
 * plays a click sound, and the exit and level-select buttons also request an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour {

	//// Scripts
	public	LoadingScript	loadingScript;
	public	SoundManagerScript soundManager_Script;

	////UI 
	public	GameObject	mainMenu_UI;
	public	GameObject	exitDialog_UI;
	public	GameObject	levelSelection_UI;

	/// <summary>
	/// Static, so it keeps its value across scene loads; Awake clears it once used, so only the
	/// next load opens level selection directly.
	/// </summary>
	public static bool comingForRobotSelection;

	void Awake(){

		if (comingForRobotSelection) {
			mainMenu_UI.SetActive (false);
			levelSelection_UI.SetActive (true);
			comingForRobotSelection = false;
		} else {
			InitialValues ();
		}
	}

	void InitialValues(){

	}

	void Update () {

			if (Input.GetKeyDown (KeyCode.Escape)) {
				// The argument is not used by ExitButton_OnClick.
				ExitButton_OnClick (8);
			}

	}

	//Main Menu Button
	public	void ExitButton_OnClick(int targetNumber){
		soundManager_Script.PlayAudioClip ("buttonClick");
		MoPubManager.Show_Interstitial(MoPubManager.interstitial_MM);
		mainMenu_UI.SetActive(false);
		exitDialog_UI.SetActive(true);
	}
	
	public	void YesExitButton_OnClick(){
		soundManager_Script.PlayAudioClip ("buttonClick");
		Application.Quit ();
	}
	
	public	void NoExitButton_OnClick(){
		soundManager_Script.PlayAudioClip ("buttonClick");
		exitDialog_UI.SetActive(false);
		mainMenu_UI.SetActive(true);
	}

	public	void LevelSelectButton_OnClick(int targetNumber){
		soundManager_Script.PlayAudioClip ("buttonClick");
		MoPubManager.Show_Interstitial(MoPubManager.interstitial_MM);
		mainMenu_UI.SetActive(false);
		levelSelection_UI.SetActive(true);
		// Sets the appearance clip's speed to 1 so that Play runs it forward.
		UIControl.instence.levelSelection_Animation["LevelSelectionAppearance"].speed=1.0f;
		UIControl.instence.levelSelection_Animation.Play();
	}



	

}
