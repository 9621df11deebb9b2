using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Same fade-out as the chapter event screens, but with no save data; returns to z02_Menu.
/// </summary>
public class zEvent3_Proc : MonoBehaviour
{
    //フェードアウトフラグ
    private bool fadeFlg;

    //透明度
    private Color alphaStep;

    //フェード画像
    private GameObject fadeImageObj;

    private Image fadeImage;

    private GameObject go;

    // Start is called before the first frame update
    void Start()
    {
        //透明度
        alphaStep=new Color(0,0,0,0.01f);

        // フェード画像取得
        fadeImage=GameObject.Find("FadeImage").GetComponent<Image>();

        //フェードImage
        fadeImageObj=GameObject.Find("FadeImage");

        // フェード画像を非表示に
        fadeImageObj.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        //フェードアウトFlgがたって
        if(fadeFlg){

            // Start hid the image after finding it, because Find skips inactive objects, so it is
            // shown again on each fade frame.
            fadeImageObj.SetActive(true);

            //フェード透明度が1未満だったら…
            if(fadeImage.color.a<1){

                //フェードイメージの透明度を徐々に上げていく。
                fadeImage.color+=alphaStep;
            }

            //フェードImageが不透明になったら…
            if (fadeImage.color.a >= 1)
            {
                // Cleared before loading so the load is requested once. At 0.01 per frame, a fade
                // from clear takes about 100 frames.
                fadeFlg = false;

                SceneManager.LoadScene("z02_Menu");
            }
        }
    }

    public void zFadeOutAndGoMenu_3()
    {
        //ページ遷移のためのフェードアウト
        fadeFlg = true;
    }
}
