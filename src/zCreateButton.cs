using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Credit button: shows the filter, plays the sound and loads z03_Credit one second later.
/// </summary>
public class zCreateButton : MonoBehaviour
{
    //UIfilter
    private GameObject uiFilter;

    //クレジットボタン音
    public AudioClip zCreditButtonSound;

    // クレジットボタン音を鳴らすオーディオソース
    AudioSource creditButtonAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceを管理する変数
        creditButtonAudioSource=GetComponent<AudioSource>();

        //uiFilterを非表示に
        uiFilter=GameObject.Find("UIFilter_Credit");
        // Found while still active, then hidden until the button is pressed.
        uiFilter.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    //クレジットを押したときの動き
    public void OnClickCredit()
    {
        //uiFilterを表示にし
        uiFilter.SetActive(true);

        //　クレジットボタン音を鳴らす
        creditButtonAudioSource.PlayOneShot(zCreditButtonSound);

        //1秒後に、シーンを遷移させる。
        Invoke("GoSceneCredit",1.0f);

    }

    //シーン切り替え
    void GoSceneCredit()
    {
        // Reached only through Invoke by its name string; renaming the method breaks the call.
        SceneManager.LoadScene("z03_Credit");
    }
}
