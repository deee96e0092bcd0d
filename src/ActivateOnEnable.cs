/*
 * Starts the assigned EasyTween's open/close animation once, after the first frame has finished
 * rendering.
 */
using UnityEngine;
using System.Collections;

public class ActivateOnEnable : MonoBehaviour
{
	public EasyTween EasyTweenStart;

	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();

		EasyTweenStart.OpenCloseObjectAnimation();
	}
}
