using UnityEngine;
using UnityEngine.UI;

public class OverLapInfo : MonoBehaviour {
    public Text lap;
    public Text time;
    public Text useNosAndCrash;
    /// <summary>
    /// obj must be a LapdateArgs, otherwise temp is null and the first access throws.
    /// </summary>
    public void Show(object obj) {
        LapdateArgs temp = obj as LapdateArgs;
        lap.text = "Lap" + temp.lap;
        time.text = Help.FormatSeconds(temp.time);
        useNosAndCrash.text = string.Format("N2O used {0},Crash {1}", temp.useNosNum, temp.crashNum);
    }
}
