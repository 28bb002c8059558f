/*
 * Three popups on the manager object: the toast hides by timer, and the dialog and the award popup
 * hide by their buttons. Instance gives all other code the one window.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The toast, the OK/Cancel dialog and the award popup.
/// </summary>
public class MessageWindow : MonoBehaviour {
    public static MessageWindow Instance;

    public GameObject tusi;
    public Text txtTusi;
    public GameObject tangKuang;
    public Text txtTangKuang;
    public MyButton btnOk;
    public Button btnCancel;
    public GameObject award;
    public Image imgAward;
    public Text txtAward;
    public Button btnAwardClose;

    float tusiHideTime;

    void Awake() {
        Instance = this;
        // Cancel and award close are wired once here. OK is wired again on each dialog.
        btnCancel.onClick.AddListener(() => tangKuang.SetActive(false));
        btnAwardClose.onClick.AddListener(() => award.SetActive(false));
    }

    /// <summary>
    /// Shows the toast for two seconds from the latest call.
    /// </summary>
    public void ShowMessageTusi(string text) {
        txtTusi.text = text;
        tusi.SetActive(true);
        // Each call moves the hide time forward. For a call at t=0 and another at t=1.5, the first
        // coroutine wakes at 2, finds the hide time is 3.5 and leaves the toast shown. The second
        // coroutine hides it at 3.5.
        tusiHideTime = Time.time + 2;
        StartCoroutine(HideTusi());
    }

    IEnumerator HideTusi() {
        yield return new WaitForSeconds(2);
        if (Time.time >= tusiHideTime) {
            tusi.SetActive(false);
        }
    }

    public void ShowMessageTangKuang(string text, System.Action onOk) {
        txtTangKuang.text = text;
        tangKuang.SetActive(true);
        btnOk.RegisterClick(() => {
            // The dialog closes before onOk runs.
            tangKuang.SetActive(false);
            onOk();
        });
    }

    public void ShowGiftOrAward(Sprite sp, string text) {
        imgAward.sprite = sp;
        txtAward.text = text;
        award.SetActive(true);
    }
}
