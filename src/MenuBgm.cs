using UnityEngine;

/// <summary>
/// Menu music fades in only when no BGM object survives from an earlier scene. Otherwise that one
/// is marked destroyable and this one stays at zero volume.
/// </summary>
public class MenuBgm : MonoBehaviour
{
    private GameObject bgm; //BGMオブジェクト
    public bool bgmDestroiable; //BGM破棄フラグ
    private bool useThisBgm; //自分のBGMを使用するフラグ

    // Start is called before the first frame update
    void Start()
    {
        //M_BGM
        bgm=GameObject.Find("BGM_Menu");

        bgm.GetComponent<AudioSource>().volume=0f;

        //メニュー画面が開始された際に、DontDestroyOnLoadのBGMがあれば
        //消去する。
        if (GameObject.Find("BGM")!=null)
        {
            //BGMオブジェクトを破棄できる扱いに
            GameObject.Find("BGM").GetComponent<Credit_Bgm_Fader>().bgmDestroiable = true;
        }
        else
        {
            useThisBgm = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Steps of 0.005 per frame from 0 reach 0.15 in about 30 frames.
        if (useThisBgm == true && bgm.GetComponent<AudioSource>().volume < 0.15)
        {
            bgm.GetComponent<AudioSource>().volume = bgm.GetComponent<AudioSource>().volume + 0.005f;
        }

    }
}
