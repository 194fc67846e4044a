/*
 * Shows a text line for two seconds, hiding it only after the last of overlapping messages
 * expires.
 */
using UnityEngine;

/// <summary>
/// A line of text shown for two seconds.
/// </summary>
public class ShowMessage : MonoBehaviour {

    public static ShowMessage msg;
    public UILabel label;
    /// <summary>
    /// Each call schedules its own HideMsg, so messages at 0s and 1s keep the label until 3s.
    /// </summary>
    int showing;

    void Awake()
    {
        msg = this;
        label.gameObject.SetActive(false);
    }

    public void showMsg(string text)
    {
        Debug.Log("dev--ShowMessage--showMsg:" + text);
        label.text = text;
        label.gameObject.SetActive(true);
        showing++;
        Invoke("HideMsg", 2f);
    }

    void HideMsg()
    {
        showing--;
        if (showing == 0)
            label.gameObject.SetActive(false);
    }
}
