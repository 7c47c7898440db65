/*
 * One second after start, shows the first sprite of the array on the target Image, or disables the
 * Image when that slot is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using TMPro;


public class LocalizedTittle : MonoBehaviour {

    public Image picture;

    public Sprite[] Tittles;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        DrawTittle();
    }

    void DrawTittle()
    {
        if (Tittles[0] != null)
        {
            picture.sprite = Tittles[0];

        }
        else
        {
            picture.enabled = false;
        }
    }

}
