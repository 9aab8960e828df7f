using UnityEngine;

public class wa9fa : MonoBehaviour {
    public GameObject dlam;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void rep()
    {
        Time.timeScale = 1f;
        dlam.SetActive(false);
        gameObject.SetActive(true);
    }
    /// <summary>
    /// timeScale 0 freezes everything driven by Time.deltaTime, while UI input still works. rep
    /// restores timeScale to 1.
    /// </summary>
    public void pauu()
    {
        Time.timeScale = 0f;
        dlam.SetActive(true);
        gameObject.SetActive(false);



    }
    
}
