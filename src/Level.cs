/*
 * Holds fireStartPos, a child that Fill creates in the race scene.
 */
using UnityEngine;

public class Level : MonoBehaviour {
    public Transform fireStartPos;
}
