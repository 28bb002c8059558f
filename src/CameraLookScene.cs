/*
 * Moves cameraTran along a straight line from current.from to current.to over current.timer
 * seconds, one step each frame, as a coroutine.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The intro's camera shot over the scene.
/// </summary>
public class CameraLookScene : MonoBehaviour {
    public class Shot {
        public Vector3 from;
        public Vector3 to;
        public float timer;
    }

    public Transform cameraTran;
    public Shot current = new Shot();

    public IEnumerator LookScene() {
        float time = 0;
        while (time < current.timer) {
            cameraTran.position = Vector3.Lerp(current.from, current.to, time / current.timer);
            yield return null;
            time += Time.deltaTime;
        }
        // This snaps to the end point in case the last step overshot or timer was 0.
        cameraTran.position = current.to;
    }
}
