// Stand-in for Unity's Standard Assets camera script SmoothFollow, not its code: it only holds the target
// that the cut scenes set. Nothing renders here, so it moves no camera.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
	}
}
