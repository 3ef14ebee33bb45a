using UnityEngine;
using UnityEngine.SceneManagement;

///<summary>
///Classe gérant le changement de scène
///</summary>
public class LoadScene : MonoBehaviour
{
    ///<summary>
    /// Fonction permettant de chargé la scène en fonction du numéro associé
    /// </summary>
    /// <example>
    /// <para> Est utilisé pour les bouton permettant de lancer les niveaux 1,2,3 et wave infini</para>
    public void LoadByIndex(int sceneIndex)
    {
        // Score_obj was carried over with DontDestroyOnLoad; leaving these scenes destroys it so a
        // new level starts with a fresh one.
        if (SceneManager.GetActiveScene().name == "dead" || SceneManager.GetActiveScene().name == "win" || SceneManager.GetActiveScene().name == "LevelSelector")
        {
            Destroy(GameObject.Find("Score_obj"));
        }
        SceneManager.LoadScene(sceneIndex); // Lancement de la scène
    }
    
}
