/*
 * At Awake, creates one child UI Image for each sprite in icons, named icon0, icon1 and so on, in
 * array order.
 */
using UnityEngine;

public class IconPreview : MonoBehaviour {
	public Sprite[] icons;
	GameObject icon;
	void Awake(){
		for(int i = 0; i < icons.Length; i++){
			icon = new GameObject("icon" + i);
			icon.transform.SetParent(gameObject.transform);
			icon.AddComponent<RectTransform>();
			icon.AddComponent<UnityEngine.UI.Image>();
			
			icon.GetComponent<UnityEngine.UI.Image>().sprite = icons[i];
		}
	}
	
	void Update () {
	
	}
}
