using UnityEngine;

/// <summary>
/// The race, on the finish line: counts laps and crashes and shows each lap's summary.
/// </summary>
public class GameMgr : MonoBehaviour {
    public static GameMgr Instance;
    public static AdGetType gt;

    bool racing;
    int lap;
    int crashNum;
    float lapStartTime;

    void Awake() {
        Instance = this;
    }

    public void GameStart() {
        RCC_Camera.Instance.cam.enabled = true;
        PanelBase<GameView>.Instance.UIGameObject.SetActive(true);
        PanelBase<GameInfoView>.Instance.UIGameObject.SetActive(true);
        PanelBase<GameInfoView>.Instance.txtNos.text = "X" + PlayerManager.Instance.Nos;
        lapStartTime = Time.time;
        racing = true;
    }

    /// <summary>
    /// The car crosses the line: one lap more.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        if (!racing) {
            return;
        }
        lap++;
        GetComponent<OverLapInfo>().Show(new LapdateArgs { lap = lap, time = Time.time - lapStartTime, crashNum = crashNum });
        lapStartTime = Time.time;
        crashNum = 0;
    }

    void OnCollisionEnter(Collision collision) {
        if (racing) {
            crashNum++;
        }
    }
}
