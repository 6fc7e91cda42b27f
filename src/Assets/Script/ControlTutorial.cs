/*
 * Pages through a set of tutorial sprites on an Image, with a click sound when effects are
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlTutorial : MonoBehaviour
{
    public AudioSource buttom;
    public Sprite[] tutorials;
    Image image;
    /// <summary>
    /// Index of the shown page; the next and previous calls keep it within 0 to tutorials.Length -
    /// 1 and silently do nothing at either end.
    /// </summary>
    int count;

    void Start()
    {
        image = GetComponent<Image>();
    }


    void Update()
    {

    }

    public void NextPage()
    {
        if (count < tutorials.Length - 1)
        {
            PlayButtom();

            count++;
            image.sprite = tutorials[count];
        }

    }
    public void PriviersPage()
    {
        if (count > 0)
        {
            PlayButtom();
            count--;
            image.sprite = tutorials[count];
        }

    }

    void PlayButtom()
    {
        if (Options.efxMusic == true)
        {
            buttom.Play();
        }

    }
}
