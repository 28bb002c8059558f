using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A panel whose widgets sit under UIGameObject, so hiding that hides them.
/// </summary>
public class PanelBase<T> : MonoBehaviour where T : PanelBase<T> {
    public static T Instance;
    public GameObject UIGameObject;

    public virtual void Awake() {
        Instance = (T)this;
    }

    public void RegisterBtn(Button btn, UnityAction action) {
        btn.onClick.AddListener(action);
    }

    public void RegisterBtn(Button btn, Action<int> action, int index) {
        btn.onClick.AddListener(() => action(index));
    }
}
