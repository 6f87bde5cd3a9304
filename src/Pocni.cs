/*
 * Polls input every frame: a left click loads "Level 1", and holding Escape loads "levelpicker".
 */
using UnityEngine;

public class Pocni : MonoBehaviour
{


    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Level 1");
        }


        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("levelpicker");
        }
    }
}
