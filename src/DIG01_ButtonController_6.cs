using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts chapter 6 from its menu button.
/// </summary>
public class DIG01_ButtonController_6 : MonoBehaviour {

    //フィルター用変数
    GameObject filterUI = null;

    //STORYButtonSE起動
    public AudioClip StoryButtonSound = null;
    AudioSource storyButtonAudioSource = null;

    // Use this for initialization
    void Start()
    {

        //SE SETTING
        storyButtonAudioSource = this.GetComponent<AudioSource>();


        //Filter
        filterUI = GameObject.Find("UIFilter_B6");
        // The filter stays hidden until a click, then covers the screen during the one-second
        // wait.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {


    }


//第6章
    private void GoScene6()
    {
        SceneManager.LoadScene("16_EventFormat");
    }

    public void OnClickStory_6()
    {
        //filter
        filterUI.SetActive(true);

        //StoryButton_SE
        storyButtonAudioSource.PlayOneShot(StoryButtonSound);
        // The delay lets the button sound play before the scene changes. Invoke uses the name
        // string, so it must match GoScene6.
        Invoke("GoScene6", 1.0f);

    }


}
