/*
 * Shows the bug-win or car-win panel based on the static loss flags from GameControl, with buttons
 * to reload scene 0 or quit. If both flags are set, bugloose is checked second and its panel wins.
 */
using UnityEngine;

public class GameOverBoard : MonoBehaviour
{
    public GameObject carWin;
    public GameObject bugWin;
    // Use this for initialization
    void Start()
    {
        if (GameControl.carloose)
        {
            bugWin.SetActive(true);
            carWin.SetActive(false);
        }

        if (GameControl.bugloose)
        {
            bugWin.SetActive(false);
            carWin.SetActive(true);
        }



    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ClickOnPlayAgain()
    {
        Application.LoadLevel(0);
    }

    public void ClickOnExit()
    {
        Application.Quit();
    }
}
