using UnityEngine;
using UnityEngine.UI;

public class OverLapInfo : MonoBehaviour {
    public Text lap;
    public Text time;
    public Text useNosAndCrash;
    /// <summary>
    /// obj must be a LapdateArgs, otherwise args is null and the first access throws.
    /// </summary>
    public void Show(object obj) {
        LapdateArgs args = obj as LapdateArgs;
        lap.text = "Lap" + args.lap;
        time.text = Help.FormatSeconds(args.time);
        useNosAndCrash.text = string.Format("N2O used {0},Crash {1}", args.useNosNum, args.crashNum);
    }
}
