using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the text of an id on the Text of its GameObject.
/// </summary>
public class UIWjTextInt : MonoBehaviour {
    public void Init(int id) {
        GetComponent<Text>().text = TextLuangerManager.GetStringById(id);
    }

    /// <summary>
    /// The text's component, added only the first time so that later updates reuse it.
    /// </summary>
    public static UIWjTextInt GetOrAdd(Text text) {
        UIWjTextInt uiw = text.GetComponent<UIWjTextInt>();
        if (uiw == null) {
            uiw = text.gameObject.AddComponent<UIWjTextInt>();
        }
        return uiw;
    }
}
