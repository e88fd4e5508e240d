using UnityEngine;
using UnityEngine.UI;

public class Train_Img : MonoBehaviour {

    public Texture[] Train_Engine_IMG; 


	// Use this for initialization
	void Start () {
        GetComponent<RawImage>().texture = Train_Engine_IMG[GameManager.levelNo];
    }
	
	// Update is called once per frame
	void Update () {
        // Re-read every frame so the image follows levelNo. The array needs an entry for every
        // level number.
        GetComponent<RawImage>().texture = Train_Engine_IMG[GameManager.levelNo];
    }
}
