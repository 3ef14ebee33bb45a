using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

///<summary>
/// Classe du boss qui le détruit quand il entre en contact avec un tir du joueur
public class Destroy_by_contact_boss : MonoBehaviour
{
    /// destroy alien ship if touched by a shoot
    ///<summary>
    /// fonction détruisant le boss si il rentre en collision avec un tir du joueur
    /// </summary>
    /// <example>
    /// <para> Il faut absolument la placer sur le boss pour pouvoir le détruire</para>
    void OnTriggerEnter2D (Collider2D other)
    {
        if( gameObject.tag =="Boss" && other.tag ==("Bolt")) //destruction lors d'une collision avec le tir du joueur
        {
            Destroy (other.gameObject);
            GetComponent<Lifes>().DecrementLife(1);
            // Lives are checked after the decrement, so a boss with life 3 dies on the third bolt;
            // at zero or below it is removed and the win screen loads.
            if ( GetComponent<Lifes>().RecupLife() <= 0)
            {
                Destroy(gameObject);
                GameObject.Find("Score_obj").GetComponent<Score>().AddScore(100);
                // Kept alive so the win screen shows the score including the 100 boss points.
                DontDestroyOnLoad(GameObject.Find("Score_obj"));
                SceneManager.LoadScene("win");
            }
        }
    }
}
