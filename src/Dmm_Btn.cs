using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dmm_Btn : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens the store page in the system browser.
    /// </summary>
    public void Onclick_Dmm()
    {
        Application.OpenURL("https://www.youtube.com/"); 
    }

}
