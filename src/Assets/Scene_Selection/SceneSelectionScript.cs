/*
 * Bounces "Content" to x = 1.2 over five seconds, logs the screen view and shows a banner ad. On
 * Android, the back key destroys "in_game_sound" and loads scene index 1.
 */
using UnityEngine;

public class SceneSelectionScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("x", 1.2f, "easeType", iTween.EaseType.easeOutBounce, "time", 5.0f));
        AdsHandler.Instance.LogScreenGoogleAnalytic("scene Selection Scene");
        AdsController.ShowAdmobManullay ();
        AdsHandler.Instance.VisibleAdmob();
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(GameObject.Find("in_game_sound"));
            Application.LoadLevel(1);
        }
    }
}
