using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	/// <summary>
	/// One per level: level n uses element n-1.
	/// </summary>
	public	Transform[]	cutScenseCameraPostion;
	public	GameObject	objective_Dialog_UI;
}
