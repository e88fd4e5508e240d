/*
 * Shows each level's saved star count as a sprite whenever this object is enabled, then logs the
 * sum of stars over all levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class EarnStarScript : MonoBehaviour
{
    public Sprite[] totalStar;
    public Image[] starLevel;

    void OnEnable()
    {
        starCalculate();

        int totalStar = 0;
        // This local sum hides the sprite array field of the same name.
        for (int i = 0; i < starLevel.Length; i++)
        {
            totalStar = totalStar + GameManager.getStarCalculate(i);
        }

        Debug.Log("Total Star :" + totalStar);
    }

    public void starCalculate()
    {
        // The saved star count is used as an index into the sprite array, so stars 0 to 3 need
        // four sprites; a level never saved reads 0 and gets the first sprite.
        for (int i = 0; i < starLevel.Length; i++)
        {
            starLevel[i].sprite = totalStar[GameManager.getStarCalculate(i)];
        }
    }
}
