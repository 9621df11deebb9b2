using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts chapter 2 from its menu button.
/// </summary>
public class DIG01_ButtonController_2 : MonoBehaviour {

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
        filterUI = GameObject.Find("UIFilter_B2");
        // The filter stays hidden until a click, then covers the screen during the one-second
        // wait.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {


    }


//第2章
    private void GoScene2()
    {
        SceneManager.LoadScene("12_EventFormat");
    }

    public void OnClickStory_2()
    {
        //filter
        filterUI.SetActive(true);

        //StoryButton_SE
        storyButtonAudioSource.PlayOneShot(StoryButtonSound);
        // The delay lets the button sound play before the scene changes. Invoke uses the name
        // string, so it must match GoScene2.
        Invoke("GoScene2", 1.0f);

    }


}
