using UnityEngine;

public class mse7Ba3d3 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Removes this object three seconds after it spawns.
        Destroy(gameObject, 3);
    }

    // Update is called once per frame
    void Update()
    {
	
	}

    
}
