/*
 * Button handlers that play a click sound and switch to windowed mode at a chosen size: the
 * monitor's current resolution or one of three fixed sizes, each requesting a 30 Hz refresh rate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DisplaySizeButton : MonoBehaviour
{
    public AudioClip ButtonAudioClip;
    private AudioSource ButtonAudioSource;

    private void Start()
    {
        ButtonAudioSource = GetComponent<AudioSource>();
    }

    // 画面サイズを変えられるボタンヨ
    public void OnFullSizeButton()
    {
        // The false argument below means windowed, so "full size" is a window matching the desktop
        // resolution, not exclusive fullscreen.
        ButtonAudioSource.PlayOneShot(ButtonAudioClip);
        // フルサイズ
        Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, false, 30);
    }

    public void OnBigSizeButton()
    {
        ButtonAudioSource.PlayOneShot(ButtonAudioClip);
        // 1920:1080
        Screen.SetResolution(1920, 1080, false, 30);
    }

    public void OnSmallSizeButton()
    {
        ButtonAudioSource.PlayOneShot(ButtonAudioClip);
        // 1440:810
        Screen.SetResolution(1440, 810, false, 30);
    }

    public void OnMinimamSizeButton()
    {
        ButtonAudioSource.PlayOneShot(ButtonAudioClip);
        // 1366:768
        Screen.SetResolution(1366, 768, false, 30);
    }

}
