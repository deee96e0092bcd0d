/*
 * Replacement for the EasyTween asset, written from its one caller (ActivateOnEnable): it wakes
 * closed (scale 0) and OpenCloseObjectAnimation flips its object between closed and open (scale
 * 1), without the animation in between.
 */
using UnityEngine;

public class EasyTween : MonoBehaviour
{
	bool open;

	void Awake()
	{
		transform.localScale = new Vector3(0f, 0f, 0f);
	}

	public void OpenCloseObjectAnimation()
	{
		open = !open;
		float scale = open ? 1f : 0f;
		transform.localScale = new Vector3(scale, scale, scale);
	}
}
