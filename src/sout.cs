using UnityEngine;

public class sout : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// AudioListener.pause stops or resumes all audio together.
    /// </summary>
    public void mute()
    {
        if (AudioListener.pause == true)
        {
            AudioListener.pause = false;
        }
        else
        {

            AudioListener.pause = true;
        }
    }
}
