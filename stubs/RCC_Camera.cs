// Stand-in for the car-controller asset's camera (not its code): only the camera that the race
// turns on and off.
using UnityEngine;

public class RCC_Camera : MonoBehaviour {
    public static RCC_Camera Instance;
    public Camera cam;

    void Awake() {
        Instance = this;
    }
}
