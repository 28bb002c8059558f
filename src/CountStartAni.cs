using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The countdown's texts, 3, 2 and 1.
/// </summary>
public class CountStartAni : MonoBehaviour {
    public Text[] fonts;
}
