using UnityEngine;
using UnityEngine.SceneManagement;

public class khtiar : MonoBehaviour {
    public int a;
    public GameObject a2ima;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Saves a to "hhhh2", which driHaraka reads at start to pick idle value 0 or 10, then hides
    /// a2ima.
    /// </summary>
    public void aaaa()
    {

        PlayerPrefs.SetInt("hhhh2", a);
        a2ima.SetActive(false);
       
    }

    
}
