/*
 * Runs a start screen in two phases, driven by flags in Update. First the PushStartImage fades
 * toward transparent at 0.01 alpha per frame. Once it is fully clear, a left mouse click plays the
 * button sound, ends the first phase and schedules delyFlgChanger one second later; clicks made
 * before the image is clear are ignored. After that, afterFadeFlg lets the image fade back to
 * opaque, and SceneChangeFlg lets SceneChanger be scheduled a single time, which loads z02_Menu
 * one second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Taikenban_Start : MonoBehaviour
{

    //スタートUI表示フラグ
    private bool DispStartUI;

    //キャンバス
    private GameObject canvas;

    //スタート前のイメージ
    private Image whiteImage;

    //透明度
    private Color alphaStep;

    // ボタン音
    public AudioClip CreditButtonSoundz;

    // ボタン音を鳴らすオーディオソース
    AudioSource creditButtonAudioSource;

    //フェードスイッチャー
    private bool fadeSwitcher=true;

    //シーン切り替えフラグ
    private bool SceneChangeFlg=true;

    //フェード後開始フラグ
    private bool afterFadeFlg;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceを管理する変数
        creditButtonAudioSource=GetComponent<AudioSource>();

        //Canvasを非表示に
        canvas=GameObject.Find("Canvas");
        canvas.SetActive(false);

        //スタートUIを表示にし
        DispStartUI=true;

        //Canvasを表示に
        canvas.SetActive(true);

        //透明度設定
        alphaStep=new Color(0,0,0,0.01f);


        // Update reads whiteImage every frame while the start UI is shown, so the scene needs an
        // active PushStartImage for this lookup.
        if (GameObject.Find("PushStartImage")!=null)
        {
            //ホワイトImage
            whiteImage=GameObject.Find("PushStartImage").GetComponent<Image>();
        }

    }

    // Update is called once per frame
    void Update()
    {
        //フェードスイッチャーがオン　かつ　スタートUIフラグがオンだったら…
        if (DispStartUI==true && fadeSwitcher==true)
        {

            //白スクリーンの透明度が0より大きかったら...
            if (whiteImage.color.a > 0)
            {
                //白スクリーンの透明度を徐々に下げていく。
                whiteImage.color-=alphaStep;
            }

            //白スクリーンの透明度が0以下になり、クリックされたら…
            if (whiteImage.color.a<=0 && Input.GetMouseButtonDown(0))
            {
                //スタートUI表示フラグを下す
                DispStartUI = false;

                //決定音をならす
                creditButtonAudioSource.PlayOneShot(CreditButtonSoundz);

                //一定時間遅らせてフェード後フラグを立てる
                Invoke("delyFlgChanger",1.0f);

                //フェードスイッチャーをオフに。
                fadeSwitcher = false;
            }
        }

        //フェードスイッチャーがオフ　かつ　フェード後フラグがオンだったら…
        if (fadeSwitcher==false && afterFadeFlg==true)
        {
            //白スクリーンの透明度が1未満だったら...
            if (whiteImage.color.a<1)
            {
                //透明度を徐々に上げていく。
                whiteImage.color+=alphaStep;
            }

            //ホワイトスクリーンが不透明になったら…
            if (whiteImage.color.a>=1 && SceneChangeFlg==true)
            {
                //シーンチェンジフラグを下す
                SceneChangeFlg = false;

                //一定時間遅らせてシーンを切り替える
                Invoke("SceneChanger",1.0f);
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the string-based call without a compile
    /// error.
    /// </summary>
    void SceneChanger()
    {
        //メニュー画面に
        SceneManager.LoadScene("z02_Menu");
    }


    /// <summary>
    /// Called by name one second after the click; until it runs, the second-phase fade back to
    /// opaque does not start.
    /// </summary>
    void delyFlgChanger()
    {
        //フェード後フラグたち～
        afterFadeFlg=true;
    }

}
