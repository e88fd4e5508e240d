/*
 * Swaps one material slot on the renderer for the skin picked by SELECTED_TRAIN, with 0 treated as
 * 1; Extra_Engine instead picks 1 to 3 at random. Renderer.materials returns a copy, so the edited
 * array is assigned back.
 */
using UnityEngine;

public class Texture_Change : MonoBehaviour {

    public int Matirial_POS=1;
    public bool Extra_Engine;
    public Material[] mats;

    public Material[] NEW_Matirial;
	// Use this for initialization
	void Start () {

        int jj = PlayerPrefs.GetInt("SELECTED_TRAIN");
        if (jj==0)
        {
            jj = 1;
        }

        if (Extra_Engine==true)
        {
            int jjj = Random.Range(1,4);
            jj = jjj;
        }


        mats = GetComponent<Renderer>().materials;
          mats[Matirial_POS] = NEW_Matirial[jj - 1];
        GetComponent<Renderer> ().materials = mats;

    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
