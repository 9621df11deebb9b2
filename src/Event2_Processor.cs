/*
 * Mirrors Event1_Processor for the next event. OpenButton3 marks chapter 3 unlocked, stores 3 in
 * NewOpen and saves. FadeOutAndGoMenu_2 starts a per-frame fade that ends by loading the menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Event2_Processor : MonoBehaviour {

    DIG01_DataCenter dataCenter = null;

    //画面の切り替わり
    private bool fadeFlg = false;

    private Color alphaStep;

    GameObject fadeImageObj = null;
    private Image fadeImage = null;

    GameObject go = null;

    // Use this for initialization
    void Start()
    {
        //データ引き継ぎ
        if (GameObject.Find("DataCenter") != null)
        {
            dataCenter = GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>();
        }
        else
        {
            // With no DataCenter present, a new one is built, named so later scenes can find it,
            // and kept across scene loads by DontDestroyOnLoad.
            go = new GameObject();
            go.name = "DataCenter";
            DontDestroyOnLoad(go);
            go.AddComponent<DIG01_DataCenter>().CreateNewData();
            dataCenter = go.GetComponent<DIG01_DataCenter>();
        }

        alphaStep = new Color(0, 0, 0, 0.01f);

        // Found while still active; after the SetActive(false) below, only these stored references
        // can reach the image.
        fadeImage = GameObject.Find("FadeImage").GetComponent<Image>();
        fadeImageObj = GameObject.Find("FadeImage");

        fadeImageObj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (fadeFlg == true)
        {
            fadeImageObj.SetActive(true);

            if (fadeImage.color.a < 1f) fadeImage.color += alphaStep;

            if (fadeImage.color.a >= 1f)
            {
                // Reset first so a frame arriving before the load finishes does not request it
                // again.
                fadeFlg = false;
                SceneManager.LoadScene("02_Menu");
            }


        }


    }



    public void OpenButton3()
    {
        // Only the first call saves, so NewOpen is not set to 3 again once chapter 3 is already
        // open.
        if (dataCenter.ChapterFlg_3 == false)
        {
            dataCenter.ChapterFlg_3 = true;

            //Filter
            dataCenter.NewOpen = 3;
            GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));
        }
    }


    //FadeOut処理
    public void FadeOutAndGoMenu_2()
    {
        fadeFlg = true;
    }


}
