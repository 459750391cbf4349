/*
 * When a ball hits, shows the Background sprite on this object's Image and, three seconds later,
 * copies DistanceChecker into DistCheck and loads the scene named by ChangeLvl.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoNextLevel : MonoBehaviour
{
    public Sprite Background;
    public string ChangeLvl = string.Empty;

    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "ball")
        {
            base.GetComponent<Image>().sprite = this.Background;
            // Invoke runs on scaled time, so pausing with a timeScale of 0 holds this countdown.
            base.Invoke("ChangeScene", 3f);
        }
    }

    private void ChangeScene()
    {
        GameControl.DistCheck = GameControl.DistanceChecker;
        Application.LoadLevel(this.ChangeLvl);
    }
}
