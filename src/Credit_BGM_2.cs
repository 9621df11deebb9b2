using UnityEngine;

/// <summary>
/// Fades the BGM object's volume in from 0 at scene start.
/// </summary>
public class Credit_BGM_2 : MonoBehaviour
{
    GameObject bgm = null;

    // Use this for initialization
    void Start()
    {
        bgm = GameObject.Find("BGM");
        bgm.GetComponent<AudioSource>().volume = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Stops at 0.15; rising 0.005 per frame, it takes about 30 frames to get there.
        if (bgm.GetComponent<AudioSource>().volume < 0.15)　//人によってうるさい
        {
            bgm.GetComponent<AudioSource>().volume += 0.005f;
        }
    }
}
