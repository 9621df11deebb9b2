/*
 * Holds seven chapter flags and a NewOpen counter and moves them to and from ES3 keys that match
 * each field name. CreateNewData sets the new-game state in memory only. The load and save methods
 * act on the DIG01_DataCenter component of the GameObject passed in, which need not be this
 * instance. DataCenter_SaveInitialize instead resets this instance and writes its fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DIG01_DataCenter : MonoBehaviour
{
    // 使用フラグ
    public bool ChapterFlg_1 = false;
    public bool ChapterFlg_2 = false;
    public bool ChapterFlg_3 = false;
    public bool ChapterFlg_4 = false;
    public bool ChapterFlg_5 = false;
    public bool ChapterFlg_6 = false;
    public bool ChapterFlg_7 = false;
    /// <summary>
    /// Set to 0 by CreateNewData and persisted under the key "NewOpen"; no method here changes it
    /// otherwise.
    /// </summary>
    public int NewOpen = 0;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// New-game state: chapter 1 unlocked, chapters 2 to 7 locked, NewOpen 0. Saved keys are
    /// untouched until a save method runs.
    /// </summary>
    public void CreateNewData()
    {
        ChapterFlg_1 = true;
        ChapterFlg_2 = false;
        ChapterFlg_3 = false;
        ChapterFlg_4 = false;
        ChapterFlg_5 = false;
        ChapterFlg_6 = false;
        ChapterFlg_7 = false;
        NewOpen = 0;
    }

    // セーブ周辺
    public void DataCenter_Load(GameObject go)
    {
        // Every value is written into go's component, so a call on one instance can fill another;
        // each key read here is one that DataCenter_Save writes.
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_1 = ES3.Load<bool>("ChapterFlg_1");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_2 = ES3.Load<bool>("ChapterFlg_2");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_3 = ES3.Load<bool>("ChapterFlg_3");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_4 = ES3.Load<bool>("ChapterFlg_4");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_5 = ES3.Load<bool>("ChapterFlg_5");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_6 = ES3.Load<bool>("ChapterFlg_6");
        go.GetComponent<DIG01_DataCenter>().ChapterFlg_7 = ES3.Load<bool>("ChapterFlg_7");
        go.GetComponent<DIG01_DataCenter>().NewOpen = ES3.Load<int>("NewOpen");
    }
    public void DataCenter_Save(GameObject go)
    {
        // Each key is independent, so the order of these writes does not affect what
        // DataCenter_Load reads back.
        ES3.Save<bool>("ChapterFlg_1", go.GetComponent<DIG01_DataCenter>().ChapterFlg_1);
        ES3.Save<bool>("ChapterFlg_3", go.GetComponent<DIG01_DataCenter>().ChapterFlg_3);
        ES3.Save<bool>("ChapterFlg_2", go.GetComponent<DIG01_DataCenter>().ChapterFlg_2);
        ES3.Save<bool>("ChapterFlg_4", go.GetComponent<DIG01_DataCenter>().ChapterFlg_4);
        ES3.Save<bool>("ChapterFlg_5", go.GetComponent<DIG01_DataCenter>().ChapterFlg_5);
        ES3.Save<bool>("ChapterFlg_6", go.GetComponent<DIG01_DataCenter>().ChapterFlg_6);
        ES3.Save<bool>("ChapterFlg_7", go.GetComponent<DIG01_DataCenter>().ChapterFlg_7);
        ES3.Save<int>("NewOpen", go.GetComponent<DIG01_DataCenter>().NewOpen);
    }

    public void DataCenter_SaveInitialize()
    {
        // Resets this component's own values, so repeated resets add no components.
        CreateNewData();

        // Runs right after CreateNewData, so every stored flag ends up false except ChapterFlg_1,
        // and NewOpen ends up 0.
        ES3.Save<bool>("ChapterFlg_1", ChapterFlg_1);
        ES3.Save<bool>("ChapterFlg_3", ChapterFlg_2);
        ES3.Save<bool>("ChapterFlg_2", ChapterFlg_3);
        ES3.Save<bool>("ChapterFlg_4", ChapterFlg_4);
        ES3.Save<bool>("ChapterFlg_5", ChapterFlg_5);
        ES3.Save<bool>("ChapterFlg_6", ChapterFlg_6);
        ES3.Save<bool>("ChapterFlg_7", ChapterFlg_7);
        ES3.Save<int>("NewOpen", NewOpen);

    }

}
