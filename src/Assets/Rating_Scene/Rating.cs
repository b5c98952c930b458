/*
 * Wires the three buttons of a rating dialog that is found by name when the scene starts. Two
 * buttons slide the dialog off to x = -6 over half a second and then open an external URL: one
 * opens a mail draft, the other a store page. The third button destroys the dialog outright. Every
 * handler first sets GameManager.Instance.onceLaterPressed, so all three record that the player
 * answered.
 */
using UnityEngine;

public class Rating : MonoBehaviour
{

    /// <summary>
    /// Cached in Start, so SendEmail and rateUs need Start to have run while "RatingDialog"
    /// existed.
    /// </summary>
    private GameObject rateUsDialog = null;

    // Use this for initialization
    void Start()
    {
        rateUsDialog = GameObject.Find("RatingDialog");
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    public void SendEmail()
    {
        GameManager.Instance.onceLaterPressed = true;
        iTween.MoveTo(rateUsDialog, iTween.Hash("position", new Vector3(-6, rateUsDialog.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", 0.5f, "oncompletetarget", gameObject));
      
        string email = "feedback@studio.example";
        string subject = MyEscapeURL("Feeback");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        // EscapeURL turns spaces into "+", but a mailto URI does not read "+" as a space, so each
        // one becomes %20.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }


    public void rateUs()
    {
        GameManager.Instance.onceLaterPressed = true;
        iTween.MoveTo(rateUsDialog, iTween.Hash("position", new Vector3(-6, rateUsDialog.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", 0.5f, "oncompletetarget", gameObject));
        // Stores the moment of rating under "RatingDate" as a string in the current culture's date
        // format.
        PlayerPrefs.SetString("RatingDate",System.DateTime.Now.ToString());
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.plum.pirate.doctor");

    }

    public void destroyDialog()
    {
        GameManager.Instance.onceLaterPressed = true;
        // Looks the dialog up by name again instead of using the cached field.
        Destroy(GameObject.Find("RatingDialog"));
          

    }

}
