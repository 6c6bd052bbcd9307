/*
 * Holds the gameplay scene's shared objects, and on Awake stores itself in the static _instence so
 * other scripts reach them; each show method activates or hides one object.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager _instence;

	public	GameObject	cutScenseCamera;
	public	GamePlayScript	_GamePlayScript;
	public	GameObject	IDC_UI;
	public	GameObject	BloodParticle;

	public	GameObject	player_UI;
	public	GameObject	player_Camera;
	public	GameObject	player;

	void Awake(){
		_instence = this;
	}

	public void Player_UI(bool show){
		player_UI.SetActive (show);
	}

	public void Player_Camera(bool show){
		player_Camera.SetActive (show);
	}

	public void Player(bool show){
		player.SetActive (show);
	}
}
