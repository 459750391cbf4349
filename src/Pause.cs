/*
 * Toggles the game between paused and running when the PauseGame button is clicked, by setting
 * Time.timeScale to 0 or 1 and swapping this object's Image sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{
    public Button PauseGame;
    /// <summary>
    /// True while running; newSprite shows while paused and newSprite1 while running.
    /// </summary>
    public bool canpause;
    public Sprite newSprite;
    public Sprite newSprite1;

    private void Start()
    {
        this.canpause = true;
        this.PauseGame.GetComponent<Button>().onClick.AddListener(this.PauseIt);
    }

    private void PauseIt()
    {
        if (this.canpause)
        {
            base.GetComponent<Image>().sprite = this.newSprite;
            Time.timeScale = 0f;
            this.canpause = false;
        }
        else
        {
            base.GetComponent<Image>().sprite = this.newSprite1;
            Time.timeScale = 1f;
            this.canpause = true;
        }
    }
}
