/*
 * Removes au, au1 and au2 at start, then reveals nj1, nj2 and nj3 one at a time, 0.6 s apart.
 */
using UnityEngine;

public class njoum : MonoBehaviour {
    public GameObject nj1;
    public GameObject nj2;
    public GameObject nj3;
    int a;
    public GameObject au;
    public GameObject au1;
    public GameObject au2;

    float wo9 = 0.6f;

	// Use this for initialization
	void Start () {

        Destroy(au.gameObject);
        Destroy(au1.gameObject);
        Destroy(au2.gameObject);
    }
	
	// Update is called once per frame
	void Update () {


        if (wo9 > 0)
        {
            wo9 = wo9 - Time.deltaTime;
        }
        else
        {
            // a counts elapsed intervals: 1, 2 and 3 reveal the three objects at about 0.6, 1.2
            // and 1.8 s, and higher counts do nothing.
            a++;

            if (a==1)
                nj1.SetActive(true);
            else if (a == 2)
                nj2.SetActive(true);
            else if (a == 3)
                nj3.SetActive(true);

           

            wo9 = 0.6f;
        }
	}
}
