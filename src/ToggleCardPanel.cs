/*
 * Flips a panel between shown and hidden once per tap: slidePanel raises a flag and the next
 * Update performs the toggle.
 */
using UnityEngine;

public class ToggleCardPanel : MonoBehaviour {

public GameObject panel;
public bool tappedOn;

	// Update is called once per frame
	void Update () 
	{
		if (tappedOn == true) {
			if (panel.activeInHierarchy == true) {
				panel.SetActive (false);
				tappedOn = false;
			} else {
				panel.SetActive (true);
				tappedOn = false;
			}
		}
	}

	public void slidePanel ()
	{
		tappedOn = true;
	}
}
