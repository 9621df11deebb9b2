/*
 * Fades the menu scene in from a full-screen image and prepares its buttons: the message filter is
 * hidden and the Button components on B3 and B4 are enabled. fadeFlg starts true, so the fade
 * begins on the first Update. At 0.05 alpha per frame, an opaque image clears in about 20 frames,
 * after which the image is hidden and the flag stays off.
 */
using UnityEngine;
using UnityEngine.UI;

public class zMenu_DataProc : MonoBehaviour
{
    private GameObject btn1;    // ボタンゲームオブジェクト
    private GameObject go;
    GameObject filter;

    // メッセージボックスを開く
    // 決定音を管理するオーディオソース
    AudioSource messageBoxAudioSource;

    //=================フェード関係==============


    //スクリーン
    private GameObject fadeImageObj;

    private Image fadeImage;

    //透明度
    private Color alphaStep;

    //フェードフラグ
    private bool fadeFlg=true;

    //none色
    Color colorNone;

    // =============================================


    // Start is called before the first frame update
    void Start()
    {
        // 透明
        colorNone=new Color(0, 0, 0, 0);

        //スクリーン取得
        fadeImage=GameObject.Find("FadeImage").GetComponent<Image>();

        //フェードImage
        fadeImageObj=GameObject.Find("FadeImage");

        //フェード画像を非表示に
        fadeImageObj.SetActive(false);

        //透明度
        alphaStep=new Color(0,0,0,0.05f);



        // AudioSourceを管理する変数
        messageBoxAudioSource=GetComponent<AudioSource>();

        //メッセージ画像を非表示に
        filter=new GameObject();
        // The lookup has to happen before SetActive(false), because GameObject.Find does not
        // return inactive objects.
        filter=GameObject.Find("UIFilter_OpenMessage");
        filter.SetActive(false);

        //story0(3歳)のボタンを有効にする。
        GameObject.Find("B3").GetComponent<Button>().enabled=true;

        //story1(4歳)のボタンを有効にする。
        GameObject.Find("B4").GetComponent<Button>().enabled=true;
    }


    // Update is called once per frame
    void Update()
    {

        //フェードフラグがオンだったら…
        if (fadeFlg==true)
        {

            // Start hid the image, so the first fading frame shows it again.
            fadeImageObj.SetActive(true);

            //フェード透明度が0より大きかったら…
            if (fadeImage.color.a>0)
            {
                //フェードイメージの透明度を徐々に下げていく。
                fadeImage.color-=alphaStep;
            }

            //フェードImageの透明度が0に近ずいたら…
            if (fadeImage.color.a <= 0)
            {
                fadeFlg=false;

                fadeImageObj.SetActive(false);
            }
        }

    }



}
