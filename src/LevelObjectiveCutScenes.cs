/*
 * Sets up each level's opening on Start. It points the cut-scene camera's follow target at the
 * per-level position at index levelNo-1, hides IDC_UI, then branches on GameConstants.levelNo.
 * Levels 1, 3, 4, 6, 7, 8 and 10 turn on the cut-scene camera, hide the player UI and start
 * CutScenseDelay. That coroutine waits a level-specific time and then hands control to the player
 * by showing the objective dialog, turning off the cut-scene camera and enabling the player UI,
 * camera, player and IDC_UI. Levels 2, 5 and 9 do that handoff at once with no cut scene.
 */
using UnityEngine;
using System.Collections;

public class LevelObjectiveCutScenes : MonoBehaviour {

	//Level 1

	public GameObject levelEnemy;
	/// <summary>
	/// Props that are deactivated at the end of the level 1 and level 7 cut scenes; every element
	/// must be assigned, since each one is accessed in the loop.
	/// </summary>
	public GameObject[] cutScenseObject;
	/// <summary>
	/// Its position and rotation are given to every blood particle spawned during the level 1 cut
	/// scene.
	/// </summary>
	public Transform bloodPostion;

	
	//Level 2
	public GameObject enemyOnBike;

	// Use this for initialization
	void Start () {
		//// Set Cut scense Camera  Position
		GameManager._instence.cutScenseCamera.gameObject.GetComponent<UnityStandardAssets.Utility.SmoothFollow> ().target = GameManager._instence._GamePlayScript.cutScenseCameraPostion[GameConstants.levelNo-1];

		// IDC_UI stays hidden until the player gets control, which happens right away for levels
		// 2, 5 and 9 and after CutScenseDelay for the cut-scene levels.
		GameManager._instence.IDC_UI.SetActive (false);

		// The case numbers here must match those in CutScenseDelay: a level that starts the
		// coroutine but has no case there would never hand control back to the player.
		switch(GameConstants.levelNo){
		case 1:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;
		case 2:
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			// Levels 2 and 9 show the bike enemy together with the player; level 4 turns it on as
			// its cut scene starts.
			enemyOnBike.SetActive (true);
			GameManager._instence.IDC_UI.SetActive (true);


			break;

		case 3:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;

		case 4:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			// Activated before the cut scene plays, so the bike enemy is already active while the
			// cut-scene camera is on.
			enemyOnBike.SetActive (true);
			break;


		case 5:
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);

			break;
		case 6:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;
		case 7:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;

		case 8:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;

		case 9:
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			enemyOnBike.SetActive (true);
			GameManager._instence.IDC_UI.SetActive (true);

			break;
		case 10:
			GameManager._instence.cutScenseCamera.SetActive (true);
			StartCoroutine (CutScenseDelay ());
			GameManager._instence.Player_UI (false);
			break;
		// Any other level number only gets the camera target and the hidden IDC_UI, with no
		// handoff to the player.
		default:

			break;

		}

	}
	

	void Update () {

	
	}

	/// <summary>
	/// Each case yields before it acts, so the handoff happens after the delay: for example, 6
	/// seconds for level 3 and 7.4 seconds in total for level 1.
	/// </summary>
	IEnumerator CutScenseDelay(){
		switch(GameConstants.levelNo){
		case 1:

			yield return new WaitForSeconds(3.0f);
			// The first spawn comes 0.01 s in and then one every 0.5 s; inside the 4.4 s wait that
			// gives spawns at 0.01, 0.51 … 4.01 s, nine in all.
			InvokeRepeating("ActiveBloodParticle",0.01f,0.5f);
			yield return new WaitForSeconds(4.4f);
			// With no arguments this cancels every pending Invoke on this component, not only the
			// blood spawns.
			CancelInvoke();

			for (int i = 0; i < cutScenseObject.Length; i++) {
				cutScenseObject[i].SetActive(false);
			}
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			levelEnemy.SetActive (true);
			GameManager._instence.IDC_UI.SetActive (true);

			break;
		case 3:
			yield return new WaitForSeconds(6.0f);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		case 4:
			yield return new WaitForSeconds(5.0f);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		case 6:
			yield return new WaitForSeconds(7.0f);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		case 7:
			yield return new WaitForSeconds(5.0f);

			for (int i = 0; i < cutScenseObject.Length; i++) {
				cutScenseObject[i].SetActive(false);
			}
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			levelEnemy.SetActive (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		case 8:
			yield return new WaitForSeconds(7.0f);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		case 10:
			yield return new WaitForSeconds(7.0f);
			GameManager._instence._GamePlayScript.objective_Dialog_UI.SetActive (true);
			GameManager._instence.cutScenseCamera.SetActive (false);
			GameManager._instence.Player_UI (true);
			GameManager._instence.Player_Camera (true);
			GameManager._instence.Player (true);
			GameManager._instence.IDC_UI.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// This is called by name from InvokeRepeating, so renaming it would silently stop the blood
	/// spawns.
	/// </summary>
	public void ActiveBloodParticle(){
		// Each call creates a new instance, and nothing here destroys it.
		Instantiate (GameManager._instence.BloodParticle, bloodPostion.transform.position, bloodPostion.transform.rotation);
	}
}
