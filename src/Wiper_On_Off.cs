using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles two wiper animations from a button, swaps the button sprite to match, and, while the
/// wipers are on, pays a one-time 200-coin rain bonus whenever the WIPER_ON_BONUS flag is set.
/// </summary>
public class Wiper_On_Off : MonoBehaviour
{
    public Animation Wiper1, Wiper2;
    public Sprite[] wiper_Img;
    public Animation Bonus_Inc_Anim;
    /// <summary>
    /// Static, so the on state is shared by every instance and survives until Start resets it.
    /// </summary>
    public static int wiper_start = 0;

    void Start()
    {
        wiper_start = 0;
    }

    void Update()
    {
        if (wiper_start == 0)
        {
            GetComponent<UnityEngine.UI.Image>().sprite = wiper_Img[0];
        }
        else
        {
            GetComponent<UnityEngine.UI.Image>().sprite = wiper_Img[1];

            // Called every frame while wipers are on; the flag check inside stops repeat payouts.
            RainBonus();
        }
    }

    public void BT_wiper()
    {
        if (wiper_start == 0)
        {
            wiper_start = 1;
            Wiper1.Play();
            Wiper2.Play();
        }
        else
        {
            wiper_start = 0;
            Wiper1.Stop();
            Wiper2.Stop();
        }

    }

    public void RainBonus()
    {
        if (PlayerPrefs.GetInt("WIPER_ON_BONUS") == 1)
        {
            // Cleared before paying, so one set flag yields exactly one bonus.
            PlayerPrefs.SetInt("WIPER_ON_BONUS", 0);

            if (Bonus_Inc_Anim != null)
            {
                // The label text is read from a Text component on the same object as the bonus
                // animation.
                Bonus_Inc_Anim.GetComponent<Text>().text = "COIN  +200";
                Bonus_Inc_Anim.Play();
            }

            StartCoroutine(Bonus_Plus());
        }
    }

    IEnumerator Bonus_Plus()
    {
        yield return new WaitForSeconds(0.1f);
        // Added 0.1 seconds later, after the label animation has started.
        GameManager.Lvl_Wiper_Earn = GameManager.Lvl_Wiper_Earn + 200;
    }
}
