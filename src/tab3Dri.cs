using UnityEngine;

public class tab3Dri : MonoBehaviour {
    public GameObject dri;
    // Use this for initialization
    void Start () {
        transform.position = new Vector3(0, 0, dri.transform.position.z + 1f);
    }
	
	// Update is called once per frame
	void Update () {
        // Follows dri every frame, 1 unit below it and 120 units lower in z. This overrides the
        // position set in Start.
        transform.position = new Vector3(dri.transform.position.x, dri.transform.position.y - 1f, dri.transform.position.z - 120f);

    }
}
