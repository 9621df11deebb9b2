using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the scene's "BGM" object alive across scene loads and raises its volume from silent, so
/// the credits music fades in.
/// </summary>
public class Credit_Bgm_Fader : MonoBehaviour
{
    private GameObject bgm;
    public bool bgmDestroiable;

    // Start is called before the first frame update
    void Start()
    {
        // まずはBGMを見つける
        bgm = GameObject.Find("BGM");
        bgm.GetComponent<AudioSource>().volume = 0f;
        // Without this the music would stop when the next scene loads.
        DontDestroyOnLoad(bgm);

    }

    // Update is called once per frame
    void Update()
    {
        if (bgmDestroiable)
        {
            bgmDestroiable = false;
            // Returning the object to the active scene undoes DontDestroyOnLoad, so it is
            // destroyed with that scene on the next load.
            SceneManager.MoveGameObjectToScene(bgm, SceneManager.GetActiveScene());
        }

        // Volume rises 0.005 per frame up to 0.15, about 30 frames from silence.
        if ((bgm.GetComponent<AudioSource>().volume) < 0.15f)
        {
            bgm.GetComponent<AudioSource>().volume += 0.005f;
        }
    }
}
