/*
 * Swings this object between two fixed tilts. It snaps to rot1 on the x axis, two seconds later to
 * rot2, and two seconds after that back to rot1, so the cycle repeats every four seconds.
 */
using UnityEngine;

public class PivotRotate01 : MonoBehaviour
{
    public GameObject HRotate;
    public float rot1;
    public float rot2;
    public bool changedir = true;

    private void Update()
    {
        if (this.changedir == true)
        {
            base.transform.rotation = Quaternion.Euler(this.rot1, 180f, 180f);
            // Clearing the flag first stops Update from starting a second cycle while this one is
            // waiting.
            this.changedir = false;
            base.Invoke("changeNow", 2f);
        }
    }

    private void changeNow()
    {
        if (this.changedir == false)
        {
            base.transform.rotation = Quaternion.Euler(this.rot2, 180f, 180f);
            base.Invoke("changedirTrue", 2f);
        }
    }

    private void changedirTrue()
    {
        this.changedir = true;
    }
}
