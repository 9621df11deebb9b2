/*
 * Runs the title screen. Start creates a persistent "DataCenter" object, loads it from ES3 when a
 * save exists or writes the new-game defaults when none does, then shows the canvas. Update fades
 * the "PushStartImage" image down to transparent, waits for a left click, plays the start sound,
 * and after a one-second delay fades the image back to opaque before loading the menu. The flags
 * keep these phases in order and make each transition fire once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class DataProcessor_01_Start : MonoBehaviour
{

    private bool DispStartUI = false;
    public GameObject DataCenter;      // データセンターへアクセス
    private GameObject canvas;
    private Image whiteImage;
    private Color alphaStep;
    // オーディオクリップ
    public AudioClip CreditButtonSound;
    private AudioSource creditButtonAudioSource;
    // フェードのフラグ
    private bool fadeSwitcher = true;
    private bool afterFadeFlg = false;
    private bool SceneChangeFlg = true;

    // Start is called before the first frame update
    void Start()
    {
        // 音カンプの初期化
        creditButtonAudioSource = GetComponent<AudioSource>();

        // 遅延させて描画
        canvas = GameObject.Find("Canvas");
        // Keeps the canvas hidden until the save data below has been loaded or written.
        canvas.SetActive(false);

        // 参照先の初期化など
        DataCenter = new GameObject();              // 名前の初期化
        DataCenter.name = "DataCenter";
        // DontDestroyOnLoad keeps this object and its flags alive across scene loads; it is found
        // later by the name "DataCenter".
        DontDestroyOnLoad(DataCenter);
        DataCenter.AddComponent<DIG01_DataCenter>().CreateNewData();
        gameObject.AddComponent<DIG01_DataCenter>().CreateNewData();

        // ダミー代入
        ES3.Save<int>("damii", 1);

        // セーブデータの読み込みを行う
        if (ES3.KeyExists("ChapterFlg_1"))
        {
            // The presence of ChapterFlg_1 is taken to mean a save exists; otherwise the
            // CreateNewData defaults are written so that every key exists for later loads.
            DataCenter.GetComponent<DIG01_DataCenter>().DataCenter_Load(DataCenter);
        }
        else
        {
            DataCenter.GetComponent<DIG01_DataCenter>().DataCenter_Save(DataCenter);
        }
        DispStartUI = true;
        canvas.SetActive(true);


        // フェードアウト素材
        alphaStep = new Color(0f, 0f, 0f, 0.01f);
        if (GameObject.Find("PushStartImage") != null)
        {
            whiteImage = GameObject.Find("PushStartImage").GetComponent<Image>();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // 一つ目のフェード
        if (DispStartUI && fadeSwitcher)
        {

            // フェードを行う
            if (whiteImage.color.a > 0)
            {
                // Only alpha changes, because alphaStep's RGB are zero; 0.01 steps can land just
                // below zero, which the <= 0 test below still accepts.
                whiteImage.color -= alphaStep;
            }
            // 遅延させて画像遷移
            if (whiteImage.color.a <= 0 && Input.GetMouseButtonDown(0))
            {
                DispStartUI = false;
                creditButtonAudioSource.PlayOneShot(CreditButtonSound);
                // Clicks count only once the image is fully transparent; clearing DispStartUI and
                // fadeSwitcher makes this block run once, and delyFlgChanger starts the fade back
                // one second later.
                Invoke("delyFlgChanger", 1f);
                fadeSwitcher = false;
            }
        }

        // SE再生後に行われるフェードアウト
        if (!fadeSwitcher && afterFadeFlg)
        {

            // フェードを行う
            if (whiteImage.color.a < 1)
            {
                whiteImage.color += alphaStep;
            }
            // 遅延させて画像遷移
            if (whiteImage.color.a >= 1 && SceneChangeFlg)
            {
                // This branch stays true every frame once alpha reaches 1, so the flag limits
                // SceneChanger to a single scheduled call.
                SceneChangeFlg = false;
                Invoke("SceneChanger", 1f);
            }
        }

    }

    void SceneChanger()
    {
        SceneManager.LoadScene("02_Menu");
    }

    void delyFlgChanger()
    {
        afterFadeFlg = true;
    }
}
