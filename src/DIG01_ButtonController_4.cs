using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts chapter 4 from its menu button.
/// </summary>
public class DIG01_ButtonController_4 : MonoBehaviour {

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
        filterUI = GameObject.Find("UIFilter_B4");
        // The filter stays hidden until a click, then covers the screen during the one-second
        // wait.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {


    }

//第4章
    private void GoScene4()
    {
        SceneManager.LoadScene("14_EventFormat");
    }

    public void OnClickStory_4()
    {
        //filter
        filterUI.SetActive(true);

        //StoryButton_SE
        storyButtonAudioSource.PlayOneShot(StoryButtonSound);
        // The delay lets the button sound play before the scene changes. Invoke uses the name
        // string, so it must match GoScene4.
        Invoke("GoScene4", 1.0f);

    }


}
