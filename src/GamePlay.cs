using UnityEngine;

/// <summary>
/// The race scene's intro camera, countdown and level.
/// </summary>
public class GamePlay : MonoBehaviour {
    public static GamePlay Instance;

    public CameraLookScene cls;
    public CountStartAni csa;
    public Level currentLevel;

    void Awake() {
        Instance = this;
    }

    public void StartGame() {
        csa.gameObject.SetActive(false);
    }

    public void StarGame() {
        csa.gameObject.SetActive(true);
    }
}
