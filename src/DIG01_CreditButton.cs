/*
 * On a credit-button click, activates a filter panel over the UI, plays the button sound and loads
 * the credit scene one second later, so the sound is heard before the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DIG01_CreditButton : MonoBehaviour
{
    private GameObject uiFilter;
    public AudioClip CreditButtonSound;
    private AudioSource creditButtonAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        creditButtonAudioSource = GetComponent<AudioSource>();
        uiFilter = GameObject.Find("UIFilter_Credit");
        // GameObject.Find returns only active objects, so "UIFilter_Credit" must be active when
        // Start runs; it stays hidden until the click.
        uiFilter.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickCredit()
    {
        // UIを有効化してクリックへの反応を無くす
        uiFilter.SetActive(true);
        creditButtonAudioSource.PlayOneShot(CreditButtonSound);
        // The method is named by string, so renaming GoSceneCredit breaks this call without a
        // compile error.
        Invoke("GoSceneCredit", 1f);
    }
    void GoSceneCredit()
    {
        SceneManager.LoadScene("03_Credit");
    }

}
