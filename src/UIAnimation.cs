/*
 * Runs UI tweens as coroutines. Each public method gives Tween a setter that takes a fraction;
 * Tween waits out the delay, calls the setter each frame with elapsed time over duration, and
 * finishes with exactly 1.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tweens of the UI: each starts after its delay and runs over its duration.
/// </summary>
public class UIAnimation : MonoBehaviour {
    public static UIAnimation Instance;

    void Awake() {
        Instance = this;
    }

    public void TransfromPosition(RectTransform rect, Vector3 from, Vector3 to, float duration, float delay) {
        StartCoroutine(Tween(duration, delay, t => rect.localPosition = Vector3.Lerp(from, to, t)));
    }

    public void TransfromScale(RectTransform rect, Vector3 from, Vector3 to, float duration, float delay) {
        StartCoroutine(Tween(duration, delay, t => rect.localScale = Vector3.Lerp(from, to, t)));
    }

    public void ShowOrHideGameObject(GameObject go, float delay, bool show) {
        // With a duration of 0 the loop never runs, so the object is shown or hidden once, right
        // after the delay.
        StartCoroutine(Tween(0, delay, t => go.SetActive(show)));
    }

    /// <summary>
    /// Counts the number on txt to value over duration.
    /// </summary>
    public void TransfromNumber(Text txt, int value, float duration) {
        int from;
        // Text that is not a number starts the count at 0. For example, counting from 10 to 20 at
        // t 0.55 shows 15, because the step is truncated.
        int.TryParse(txt.text, out from);
        StartCoroutine(Tween(duration, 0, t => txt.text = (from + (int)((value - from) * t)).ToString()));
    }

    IEnumerator Tween(float duration, float delay, Action<float> set) {
        if (delay > 0) {
            yield return new WaitForSeconds(delay);
        }
        float timer = 0;
        while (timer < duration) {
            set(timer / duration);
            yield return null;
            timer += Time.deltaTime;
        }
        set(1);
    }
}
