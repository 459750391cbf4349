/*
 * Calls Destroy on its own object every frame, each time with a TimeDestroy-second delay.
 */
using System;
using UnityEngine;

public class LoseBallDestroyer : MonoBehaviour
{
    public float TimeDestroy;

    private void Update()
    {
        UnityEngine.Object.Destroy(base.gameObject, this.TimeDestroy);
    }
}
