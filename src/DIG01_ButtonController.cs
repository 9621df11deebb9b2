/*
 * Handles the story button: on click it shows a filter panel, plays a sound and loads the event
 * scene one second later. Start must find "UIFilter_B1" active, since GameObject.Find skips
 * inactive objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DIG01_ButtonController : MonoBehaviour
{
    private GameObject filterUI;
    public AudioClip StoryButtonSound;
    private AudioSource storyButtonAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        storyButtonAudioSource = GetComponent<AudioSource>();
        filterUI = GameObject.Find("UIFilter_B1");
        filterUI.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnClickStory_1()
    {
        filterUI.SetActive(true);
        storyButtonAudioSource.PlayOneShot(StoryButtonSound);
        // Invoke finds the method by its name string, so renaming GoScene1 silently stops the
        // scene change.
        Invoke("GoScene1", 1f);
    }

    void GoScene1()
    {
        SceneManager.LoadScene("11_EventFormat");
    }
}
