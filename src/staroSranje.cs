/*
 * Click handler that loads the "novosranje" scene.
 */
using UnityEngine;

public class staroSranje : MonoBehaviour
{

    public void KliknuoJeSranje()
    {
        Application.LoadLevel("novosranje");
    }
}
