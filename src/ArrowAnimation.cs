using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cycles one material slot of the renderer through NEW_Matirial every 0.2 seconds to animate the
/// arrow.
/// </summary>
public class ArrowAnimation : MonoBehaviour
{
    public Material[] mats;

    public Material[] NEW_Matirial; // Arrow Animation

    /// <summary>
    /// Index into the renderer's materials array. It must be less than the number of materials on
    /// the renderer.
    /// </summary>
    public int Matirial_POS = 1;

    int CC;
    // Start is called before the first frame update
    void Start()
    {
        mats = GetComponent<Renderer>().materials;

        mats[Matirial_POS] = NEW_Matirial[CC];
        GetComponent<Renderer>().materials = mats;

    }

    private void OnEnable()
    {
        // Started on each enable, since disabling the object stops it.
        StartCoroutine(ChangeArrow_Texture());
    }
    // Update is called once per frame
    void Update()
    {
        


        // Reading materials returns a copy, so the array has to be written back for the change to
        // show.
        mats = GetComponent<Renderer>().materials;

        mats[Matirial_POS] = NEW_Matirial[CC];


        GetComponent<Renderer>().materials = mats;
    }






    IEnumerator ChangeArrow_Texture()
    {

        yield return new WaitForSeconds(0.2f);

        // Wraps the index: with three materials, CC goes 0, 1, 2, 0.
        if (CC < NEW_Matirial.Length-1)
        {
            CC = CC + 1;
        }
        else
        {
            CC = 0;
        }

        // Starts a fresh coroutine for each step instead of looping, so the cycle continues until
        // the object is disabled.
        StartCoroutine(ChangeArrow_Texture());

    }

 


}
