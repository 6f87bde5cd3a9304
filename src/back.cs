/*
 * Button handler that loads the "levelpicker" scene when Kliknuto is called.
 */
using UnityEngine;

public class back : MonoBehaviour
{

    public void Kliknuto()
    {
        Application.LoadLevel("levelpicker");
    }
   
}
