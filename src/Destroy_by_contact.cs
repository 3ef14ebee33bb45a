using UnityEngine;

///<summary>
///  classe qui détruit le joueur lors d'une collision avec un tir ou un vaiseau ennemi
///</summary>
/// <remarks>
/// même chose que pour le boss pour les vaisseaux et les tirs
/// </remarks>
public class Destroy_by_contact : MonoBehaviour
{
    ///<summary>
    ///fonction détruisant une tir ennemi ou un vaisseau ennemi s'il rentre en contact avec le joueur
    ///</summary>
    /// <example>
    /// <para> Il faut obligatoirement la placer sur les tirs ennemis ainsi que sur les vaisseaux ennemis</para>
    void OnTriggerEnter2D (Collider2D other)
    {
        // The same script sits on the player and on enemies, and the tag of the object carrying it
        // picks which branch runs.
        if (gameObject.tag == "Player")
        {
            if( other.tag == "Bolt Ennemie" || other.tag =="Ennemie" || other.tag =="Boss") //destroy ennemie ship if command shison or bolt
            {
                Destroy (other.gameObject);
                Destroy (gameObject);
                // Score_obj is kept across the scene load so the dead screen can still read the
                // score; LoadByIndex destroys it when leaving that screen.
                DontDestroyOnLoad(GameObject.Find("Score_obj"));
                UnityEngine.SceneManagement.SceneManager.LoadScene("dead");
            }
        }

        if (gameObject.tag == "Ennemie" && other.tag == "Bolt")
        {
            Destroy (other.gameObject);
            Destroy (gameObject);
            GameObject.Find("Score_obj").GetComponent<Score>().AddScore(1);
        }
    }
}
