using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the text of an id on the Text of its GameObject.
/// </summary>
public class UIWjTextInt : MonoBehaviour {
    public void Init(int id) {
        GetComponent<Text>().text = TextLuangerManager.GetStringById(id);
    }
}
