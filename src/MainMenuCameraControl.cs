/*
 * A behaviour with no members, so adding it does nothing.
 */
using UnityEngine;

public class MainMenuCameraControl : MonoBehaviour {

}
