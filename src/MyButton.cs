/*
 * Holds one parameterless callback that OnClick runs; RegisterClick replaces any earlier callback
 * rather than adding to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyButton : MonoBehaviour, IClick {
    System.Action Click;
    public void RegisterClick(System.Action action) {
        Click = action;
    }

    public void OnClick() {
        if (Click != null) {
            Click();
        }
    }
}
