using UnityEngine;
using UnityEngine.SceneManagement;

public class zReturnButton : MonoBehaviour
{
    // ボタン音
    public AudioClip zReturnHomeButtonSound;

    // ボタン音を鳴らすオーディオソース
    AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceを管理する変数
        audioSource=GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Plays the sound, then loads z02_Menu a second later through Invoke by name, so renaming
    /// ReturnHome breaks it.
    /// </summary>
    public void OnReturnHome()
    {
        //　ボタン音を鳴らす
        audioSource.PlayOneShot(zReturnHomeButtonSound);

        //1秒後に、シーンを遷移させる。
        Invoke("ReturnHome",1.0f);
    }

    //メニュー画面へ
    void ReturnHome()
    {
        // モードセレクトへ
        SceneManager.LoadScene("z02_Menu");
    }
}
