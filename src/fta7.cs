using UnityEngine;

public class fta7 : MonoBehaviour {
    public GameObject fal1;
    public GameObject fal2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void de()
    {
        // A "hhhh4" count of 100 or more removes fal1, fal2 and this object. 99 does nothing.
        if (PlayerPrefs.GetInt("hhhh4",0) >= 100)
        {
            Destroy(fal1.gameObject);
            Destroy(fal2.gameObject);
            Destroy(gameObject);
        }
    }
}
