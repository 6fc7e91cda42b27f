/*
 * Keeps the background music playing or stopped to match Options.backMusic, checked each frame.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource backMusic;
    /// <summary>
    /// Remembers the applied state so Play and Stop fire only when the flag changes.
    /// </summary>
    private bool playBack;

   
    private void Update()
    {
        if (Options.backMusic == true)
        {
            if(playBack !=true)
            {
                backMusic.Play();
                playBack = true;
            }
        }
        else
        {
            if(playBack == true)
            {
                backMusic.Stop();
                playBack = false;
            }
        }
    }
}
