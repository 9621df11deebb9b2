/*
 * Sets ChapterFlg_7 and NewOpen to 7 in the shared DataCenter and saves, and separately fades to
 * opaque before going back to the 02_Menu scene. Start must have run so that dataCenter and the
 * fade image references exist. FadeOutAndGoMenu_6 only arms the fade that Update performs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Event6_Processor : MonoBehaviour
{
    private DIG01_DataCenter dataCenter;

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
        // When the scene has no DataCenter, one is created with CreateNewData and kept alive
        // across scene loads under the same name.
        if (GameObject.Find("DataCenter")!=null) {
            dataCenter=GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>();

        }
        else
        {
            go=new GameObject();
            go.name="DataCenter";
            DontDestroyOnLoad(go);
            go.AddComponent<DIG01_DataCenter>().CreateNewData();
            dataCenter=go.GetComponent<DIG01_DataCenter>();
        }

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
    private void Update()
    {
        //フェードアウトFlgがたって
        if (fadeFlg)
        {
            // Re-shows the image that Start hid. Alpha then rises by 0.01 per frame, roughly 100
            // frames from transparent to opaque.
            fadeImageObj.SetActive(true);

            //フェード透明度が1未満だったら…
            if (fadeImage.color.a<1)
            {
                //フェードイメージの透明度を徐々に上げていく。
                fadeImage.color+=alphaStep;
            }

            //フェードImageが不透明になったら…
            if (fadeImage.color.a>=1)
            {
                fadeFlg=false;
                SceneManager.LoadScene("02_Menu");
            }
        }
    }

    public void OpenButton7()
    {
        // Once ChapterFlg_7 is true, this call neither changes NewOpen nor saves again.
        if (dataCenter.ChapterFlg_7==false)
        {
            dataCenter.ChapterFlg_7=true;
            dataCenter.NewOpen=7;
            GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));
        }
    }

    public void FadeOutAndGoMenu_6()
    {
        fadeFlg=true;
    }
}
