/*
 * Keeps the first object carrying this component alive across scene loads and destroys every later
 * copy that wakes.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour 
{
    static bool created = false;

	void Awake()
	{
        if (!created)
	    {
            DontDestroyOnLoad(this.gameObject);
            created = true;
            Debug.Log("Awake: " + this.gameObject);
	    }
        else
        {
            Destroy(this.gameObject);
        }
		
	}
}
