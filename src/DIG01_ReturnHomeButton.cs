using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays a sound and returns to the menu scene after one second.
/// </summary>
public class DIG01_ReturnHomeButton : MonoBehaviour
{
    public AudioClip ReturnHomeButtonSound;
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    // ホーム画面へ
    public void OnReturnHome()
    {
        audioSource.PlayOneShot(ReturnHomeButtonSound);
        // The delay lets the sound play before the scene load stops it.
        Invoke("ReturnHome", 1f);
    }

    void ReturnHome()
    {
        SceneManager.LoadScene("02_Menu");
    }

}
