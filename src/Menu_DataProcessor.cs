/*
 * Drives the chapter menu. Start finds or creates the persistent DataCenter. If NewOpen holds 2 to
 * 8, Start shows the filter, clears and saves NewOpen, and schedules a one-time message one second
 * later. Start then disables and hides the buttons of chapters whose flags are false. Update fades
 * a full-screen image out over the menu. Each message's OK callback hides the filter again.
 */
using UnityEngine;
using UnityEngine.UI;
using MKStudio;
using MKStudio.UI;
using UnityEngine.SceneManagement;

public class Menu_DataProcessor : MonoBehaviour {

    DIG01_DataCenter dataCenter = null;

    GameObject btn1 = null;
    GameObject go = null;

    GameObject filter = null;

    /// <summary>
    /// Taken from this object's own AudioSource and used for both the message-open and OK sounds.
    /// </summary>
    AudioSource messageBoxAudioSource = null;
    public AudioClip OpenMessageSound = null;
    public AudioClip OpenMessageSoundOk = null;

    //フェード演出フラグ
    private bool fadeFlg = true;

    //フェード要素
    GameObject fadeImageObj = null;
    private Image fadeImage = null;
    /// <summary>
    /// Subtracted from the image colour each frame; only its alpha is nonzero.
    /// </summary>
    private Color alphaStep;
    /// <summary>
    /// Fully transparent, used to hide the image and label of locked chapter buttons.
    /// </summary>
    private Color colorNone;

    // Use this for initialization
    void Start()
    {

        colorNone = new Color(0, 0, 0, 0);


        // FadeImage and the filter are looked up before being deactivated, since GameObject.Find
        // skips inactive objects; later code reuses the stored references.
        fadeImage = GameObject.Find("FadeImage").GetComponent<Image>();
        fadeImageObj = GameObject.Find("FadeImage");
        fadeImageObj.SetActive(false);

        // At 0.05 alpha per frame, a fully opaque image clears in 1 / 0.05 = 20 frames.
        alphaStep = new Color(0, 0, 0, 0.05f);

        messageBoxAudioSource = this.GetComponent<AudioSource>();

        filter = new GameObject();
        filter = GameObject.Find("UIFilter_OpenMessage");
        // Stays hidden unless an unlock message is pending.
        filter.SetActive(false);

        // If the menu is entered with no DataCenter present, a new one is created, kept alive
        // across loads and filled by CreateNewData.
        if (GameObject.Find("DataCenter") != null)
        {
            dataCenter = GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>();
        }
        else
        {
            go = new GameObject();
            go.name = "DataCenter";
            DontDestroyOnLoad(go);
            go.AddComponent<DIG01_DataCenter>().CreateNewData();
            dataCenter = go.GetComponent<DIG01_DataCenter>();
        }



        // NewOpen is written by event scenes such as Event1_Processor (2) and Event2_Processor
        // (3); any other value, including 0, shows no message.
        switch (dataCenter.NewOpen)
        {
            case 2:

                filter.SetActive(true);

                // Clearing and saving before the delayed message means reopening the menu will not
                // show the same message again, even if OK is never pressed.
                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                // Invoke calls by method name, so renaming OpenButton2 breaks the message without a
                // compile error. The one-second delay leaves time for the fade-in to run first.
                Invoke("OpenButton2", 1f);

                break;

            case 3:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                Invoke("OpenButton3", 1f);

                break;

            case 4:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                Invoke("OpenButton4", 1f);

                break;

            case 5:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                Invoke("OpenButton5", 1f);

                break;

            case 6:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                Invoke("OpenButton6", 1f);

                break;

            case 7:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                Invoke("OpenButton7", 1f);

                break;

            case 8:

                filter.SetActive(true);

                dataCenter.NewOpen = 0;
                GameObject.Find("DataCenter").GetComponent<DIG01_DataCenter>().DataCenter_Save(GameObject.Find("DataCenter"));

                // Value 8 has no matching button below; it only triggers the OpenButton8 message.
                Invoke("OpenButton8", 1f);

                break;


        }





        // Each chapter flag decides whether button B1 to B7 can be clicked; an unlocked button
        // keeps its scene colours, while a locked one is disabled and made invisible.
        if (dataCenter.ChapterFlg_1 == true)
        {

            GameObject.Find("B1").GetComponent<Button>().enabled = true;



        }
        else
        {
            // Disabling only the Button component stops clicks while the object stays in the
            // layout.
            GameObject.Find("B1").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B1").GetComponent<Image>().color = colorNone;
            // The button image and its label Text_B1 are both made transparent; these names must
            // match scene objects, or Find returns null and the call throws.
            GameObject.Find("Text_B1").GetComponent<Text>().color = colorNone;


        }


        if (dataCenter.ChapterFlg_2 == true)
        {

            GameObject.Find("B2").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B2").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B2").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B2").GetComponent<Text>().color = colorNone;
            
        }

        if (dataCenter.ChapterFlg_3 == true)
        {

            GameObject.Find("B3").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B3").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B3").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B3").GetComponent<Text>().color = colorNone;

        }

        if (dataCenter.ChapterFlg_4 == true)
        {

            GameObject.Find("B4").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B4").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B4").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B4").GetComponent<Text>().color = colorNone;

        }

        if (dataCenter.ChapterFlg_5 == true)
        {

            GameObject.Find("B5").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B5").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B5").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B5").GetComponent<Text>().color = colorNone;

        }

        if (dataCenter.ChapterFlg_6 == true)
        {

            GameObject.Find("B6").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B6").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B6").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B6").GetComponent<Text>().color = colorNone;

        }

        if (dataCenter.ChapterFlg_7 == true)
        {

            GameObject.Find("B7").GetComponent<Button>().enabled = true;

        }
        else
        {
            GameObject.Find("B7").GetComponent<Button>().enabled = false;

            //色消し
            GameObject.Find("B7").GetComponent<Image>().color = colorNone;
            GameObject.Find("Text_B7").GetComponent<Text>().color = colorNone;

        }








    }

    // Update is called once per frame 
    void Update()
    {

        // fadeFlg starts true, so the fade-out runs from the first frame without any call.
        if (fadeFlg == true)
        {
            // Reactivates the image that Start deactivated, on every fading frame.
            fadeImageObj.SetActive(true);

            if (fadeImage.color.a > 0) fadeImage.color -= alphaStep;




            // Once alpha reaches 0, the image is deactivated so it no longer covers the menu, and
            // the cleared flag stops further fading.
            if (fadeImage.color.a <= 0)
            {
                fadeFlg = false;
                fadeImageObj.SetActive(false);
            }


        }




    }




    /// <summary>
    /// Plays the open sound, then shows a message box; the lambda runs when OK is pressed, playing
    /// the OK sound and hiding the filter that Start showed.
    /// </summary>
    private void OpenButton2()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        EasyMessageBox.Show("第" + "二"  + "章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }

    private void OpenButton3()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        EasyMessageBox.Show("第" + "三" + "章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }

    private void OpenButton4()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        EasyMessageBox.Show("第" + "四" + "章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }

    private void OpenButton5()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        EasyMessageBox.Show("第" + "五" + "章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }


    private void OpenButton6()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        EasyMessageBox.Show("第" + "六" + "章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }


    private void OpenButton7()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        // Unlike the handlers above, this text is fixed rather than built around a chapter
        // numeral.
        EasyMessageBox.Show("最終章が解放されました！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }


    private void OpenButton8()
    {
        messageBoxAudioSource.PlayOneShot(OpenMessageSound);
        // System.Environment.NewLine splits the message into two lines.
        EasyMessageBox.Show("ゲームクリアおめでとうございまず！" + System.Environment.NewLine + "プレイしていただきどうもありがとうございました！！", null, null, "MESSAGE!", false, null, "OK", () => {
            messageBoxAudioSource.PlayOneShot(OpenMessageSoundOk);
            filter.SetActive(false);
        });
    }






}
