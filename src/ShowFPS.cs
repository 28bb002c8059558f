/*
 * Shows frames per second in an IMGUI label at (0, 400), recomputed every updateInterval seconds
 * of real time: with the 0.5 default, 30 frames counted over 0.5 seconds give 60.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {

    public float updateInterval = 0.5f;
    private float lastInterval;
    private int frames;
    private float fps;
    Rect rct = new Rect(0, 400, 200, 60);


    void Start() {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void Update() {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow >= lastInterval + updateInterval) {
            fps = frames / (timeNow - lastInterval);
            frames = 0;
            lastInterval = timeNow;
        }
    }

    void OnGUI() {
        GUI.Label(rct, fps + "");
    }
}
