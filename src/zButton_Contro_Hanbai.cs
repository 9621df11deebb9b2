using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sales page button: shows the filter, plays the sound and loads z2_HanbaiPage one second later.
/// </summary>
public class zButton_Contro_Hanbai : MonoBehaviour
{

    //UIfilter
    private GameObject filterUI;

    //　ボタン音
    public AudioClip zH_StoryButtonSound;

    // 決定音を鳴らすオーディオソース
    AudioSource storyButtonAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceを管理する変数
        storyButtonAudioSource=GetComponent<AudioSource>();


        //フィルター
        filterUI=GameObject.Find("UIFilter_BH");
        // Found while still active, then hidden until the button is pressed.
        filterUI.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    //シーン切り替え
    void GoSceneHanbai()
    {
        // Reached only through Invoke by its name string; renaming the method breaks the call.
        SceneManager.LoadScene("z2_HanbaiPage");
    }

    //押したときの動き
    public void OnClickHanbai()
    {
        //フィルター
        filterUI.SetActive(true);

        // 決定音を鳴らす
        storyButtonAudioSource.PlayOneShot(zH_StoryButtonSound);

        //1秒後に、シーンを遷移させる。
        Invoke("GoSceneHanbai",1.0f);

    }
}
