/*
 * Keeps this component's GameObject alive across Unity scene loads.
 */
using UnityEngine;

public class DontDestroyAvatar : MonoBehaviour {

	void Awake () 
    {
        DontDestroyOnLoad(this.gameObject);
	}
}
