/*
 * Cycles through the arrow objects so one is shown at a time, stepping every delayTime seconds and
 * wrapping after the last; each step starts a fresh coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WallArrowAnimation : MonoBehaviour
{
    [Header("[Arrow To Animate]")]
    [Tooltip("This Array save Only GameObjects of Arrow")]
    [SerializeField]
    public GameObject[] arrowArray;
    [HideInInspector]
    public int arrayCounter;

    [Header("Speed Delay")]
    [Tooltip("How fast you want to animate")]
    [Range(0f, 1f)]
    public float delayTime;

    private int arrowLen;

    void Start()
    {
        StartCoroutine(AnimateArrow());
        // The coroutine runs only up to its first wait before this line, so arrowLen is set before
        // it is read.
        arrowLen = arrowArray.Length - 1;
    }

    IEnumerator AnimateArrow()
    {
        if (arrowArray != null)
        {
            yield return new WaitForSeconds(delayTime);
            // With three arrows the counter goes 0, 1, 2, then wraps back to 0.
            if (arrayCounter == arrowLen)
            {
                arrowArray[arrowLen].SetActive(false);
                arrayCounter = 0;
                arrowArray[arrayCounter].SetActive(true);
                yield return new WaitForSeconds(delayTime);
            }
            arrowArray[arrayCounter].SetActive(false);
            arrowArray[++arrayCounter].SetActive(true);
            StartCoroutine(AnimateArrow());
        }

    }
}
