using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts chapter 3 from its menu button.
/// </summary>
public class DIG01_ButtonController_3 : MonoBehaviour {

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
        filterUI = GameObject.Find("UIFilter_B3");
        // The filter stays hidden until a click, then covers the screen during the one-second
        // wait.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {


    }

//第3章
    private void GoScene3()
    {
        SceneManager.LoadScene("13_EventFormat");
    }

    public void OnClickStory_3()
    {
        //filter
        filterUI.SetActive(true);

        //StoryButton_SE
        storyButtonAudioSource.PlayOneShot(StoryButtonSound);
        // The delay lets the button sound play before the scene changes. Invoke uses the name
        // string, so it must match GoScene3.
        Invoke("GoScene3", 1.0f);

    }


}
