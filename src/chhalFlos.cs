using UnityEngine;
using UnityEngine.UI;

public class chhalFlos : MonoBehaviour
{
    public Text fi;

    // Use this for initialization
    void Start()
    {
        // Shows the saved "hhhh4" count once at start. It is not refreshed later.
        fi.text = "" + PlayerPrefs.GetInt("hhhh4", 0);
    }

    // Update is called once per frame
    void Update()
    {

    }


}
