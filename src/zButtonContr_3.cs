using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Story 3 button: shows the filter, plays the sound and loads z13_EventFormat one second later.
/// </summary>
public class zButtonContr_3 : MonoBehaviour
{
    //UIfilter
    private GameObject filterUI;

    //　ボタン音
    public AudioClip zStoryButtonSound;

    // 決定音を鳴らすオーディオソース
    AudioSource storyButtonAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceを管理する変数
        storyButtonAudioSource=GetComponent<AudioSource>();

        //フィルター
        filterUI=GameObject.Find("UIFilter_B3");
        // Found while still active, then hidden until the button is pressed.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    //シーン切り替え
    void GoScene3()
    {
        // Reached only through Invoke by its name string; renaming the method breaks the call.
        SceneManager.LoadScene("z13_EventFormat");


    }

    //かけまわるを押したときの動き
    public void OnClickStory_3()
    {
                //フィルター
                filterUI.SetActive(true);

                // 決定音を鳴らす
                storyButtonAudioSource.PlayOneShot(zStoryButtonSound);

                //1秒後に、シーンを遷移させる。
                Invoke("GoScene3",1.0f);
    }

}
