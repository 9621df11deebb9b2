/*
 * Asks for confirmation before wiping save data. The button opens a two-button message box. OK
 * shows a blocking filter, plays a sound and after one second runs InitializeExe, which destroys
 * the persistent DataCenter, writes new-game values to the saved keys and loads "01_Start". Cancel
 * only plays a sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InitializeButton : MonoBehaviour
{
    // オーディオクリップ
    public AudioClip MessageBoxSound;
    public AudioClip OKButtonSound;
    public AudioClip CancelButtonSound;
    private AudioSource messageBoxAudioSource;

    private GameObject filter;

    // Start is called before the first frame update
    void Start()
    {
        messageBoxAudioSource = GetComponent<AudioSource>();
        filter = new GameObject();
        // Find sees only active objects, so UIFilter_Initialize must be active when Start runs; it
        // stays hidden until OK is chosen.
        filter = GameObject.Find("UIFilter_Initialize");
        filter.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

    }


    // 最初からを押した時
    public void OnInitializeButton()
    {
        // オーディオ
        messageBoxAudioSource.PlayOneShot(MessageBoxSound);

        EasyMessageBox.Show(
            message: "セーブデータを初期化しますか？",
            title: "CAUTION!",
            button1Label: "OK",
            onTapButton1: () => {
                // ファイルを初期化した上でシーン遷移
                filter.SetActive(true);
                messageBoxAudioSource.PlayOneShot(OKButtonSound);
                // The filter covers the UI during the one-second delay that lets the OK sound play
                // before the reset.
                Invoke("InitializeExe", 1f);
            },
            button2Label: "Cancel",
            onTapButton2: () => {
                // なにもせず戻る
                messageBoxAudioSource.PlayOneShot(CancelButtonSound);
            },
            buttons: MKStudio.UI.MessageBox.Buttons.Button1And2,      // ボタン数
            inAnimationType: MKStudio.UI.MessageBox.InAnimationTypes.Popup,   // 出現時アニメーション
            messageLayout: MKStudio.UI.MessageBox.MessageLayout.Horizontal,   // ボタンの配置を横長にする
            multipleCallBehaviours: MKStudio.UI.MessageBox.MultipleCallBehaviours.ShowNewInstance // 描画の設定
        );
    }
    public void InitializeExe()
    {
        if (GameObject.Find("DataCenter") != null)
        {
            // Removes the persisted DataCenter so its old in-memory flags do not outlive the
            // reset.
            Destroy(GameObject.Find("DataCenter"));
        }
        // The added component serves only to run DataCenter_SaveInitialize, which resets its own
        // fields and overwrites the saved keys before the scene reloads.
        gameObject.AddComponent<DIG01_DataCenter>().DataCenter_SaveInitialize();
        SceneManager.LoadScene("01_Start");
    }


}
