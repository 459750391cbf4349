/*
 * Spins this object about its own up axis at speed degrees per second; the default of 50 makes one
 * full turn every 7.2 seconds.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float speed = 50f;

    private void Update()
    {
        base.transform.Rotate(Vector3.up, Time.deltaTime * this.speed);
    }
}
