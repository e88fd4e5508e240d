using UnityEngine;
using UnityEngine.UI;

public class Live_Accuracy_CHECK : MonoBehaviour
{
    public Text Accuracy_TXT;
    public Image Accu_FillBar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // accuracy is read as a percentage. For example, 75 shows "75%" and a bar fill of 0.75.
        Accuracy_TXT.text = "" + GameManager.accuracy + "%";
        Accu_FillBar.fillAmount = GameManager.accuracy/100f;
    }
}
