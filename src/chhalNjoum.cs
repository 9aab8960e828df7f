using UnityEngine;
using UnityEngine.UI;

public class chhalNjoum : MonoBehaviour {
    public Text i;
    int a;

	// Use this for initialization
	void Start () {
        a = PlayerPrefs.GetInt("hhhh5", 0);

        // Shows the stored "hhhh5" value times three out of 36, for example 4 gives "12/36".
        i.text = a*3 + "/36";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
