using UnityEngine;

public class mse7Ba3d4 : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Removes this object four seconds after it spawns.
        Destroy(gameObject, 4);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
