/*
 * Destroys its own game object DieTime seconds after it starts; a DieTime of 0 removes it at the
 * end of that frame.
 */
using System;
using UnityEngine;

public class Destroyerall : MonoBehaviour
{
    public float DieTime;

    private void Start()
    {
        UnityEngine.Object.Destroy(base.gameObject, this.DieTime);
    }
}
