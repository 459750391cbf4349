/*
 * Once the camera's z position reaches DistanceControler, pushes the upf body upward every frame
 * and destroys this object three seconds later.
 */
using System;
using UnityEngine;

public class MoveUpDown : MonoBehaviour
{
    public GameObject CameraDistance;
    public GameObject Rectangle;
    public Rigidbody upf;
    public float DistanceControler;
    public float UpForce = 1000f;

    private void Update()
    {
        if (this.CameraDistance.transform.position.z >= this.DistanceControler)
        {
            this.upf.AddForce(0f, this.UpForce * Time.deltaTime, 0f);
            UnityEngine.Object.Destroy(base.gameObject, 3f);
        }
    }
}
