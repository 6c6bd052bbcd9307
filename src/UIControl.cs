/*
 * Awake stores the instance in the static instence, which other scripts use to reach its
 * animation.
 */
using UnityEngine;

public class UIControl : MonoBehaviour {

	public static UIControl instence;

	public	Animation	levelSelection_Animation;

	void Awake(){
		instence = this;
	}
}
