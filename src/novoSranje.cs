/*
 * Public handler that loads the "sranje2" scene when called.
 */
using UnityEngine;

public class novoSranje : MonoBehaviour
{

    public void AjmoSranje()
    {
        Application.LoadLevel("sranje2");
    }
}
