using UnityEngine;
using UnityEngine.SceneManagement;

///<summary>
/// Classe contrôlant l'affichage du menu pause
/// </summary>
/// <summary>
/// Fonction permettant d'afficher le menu pause durant les niveaux
/// </summary>
/// <example>
/// <para> Est lancé via la touche echappe du clavier</para>
public class MenuPause : MonoBehaviour {
    ///<summary>
    /// Fonction permettant de gérer la variable d'arret du jeu 
    /// </summary>
    /// <remarks>
    /// Cette fonction permet de considérer la variable isPaused comme vrai et inversement lorsque l'on appui sur echappe et ainsi de pause le jeu
    /// </remarks>
    private bool isPaused;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {  // inverse valeur d'arrêt du jeu
            if (isPaused == false)
            {
                isPaused = true;
            }
            else
            {
                isPaused = false;
            }
        }

        if (isPaused)
        {    // arrête le jeu
            // timeScale 0 stops physics and scaled time but not Update, so Escape still unpauses;
            // it is global and is not reset by a scene load.
            Time.timeScale = 0f;
        }
        else
        { // reprende le jeu
            Time.timeScale = 1f;
        }
    }
    ///<summary>
    /// Fonction permettant d'afficher et de ne pas afficher le menu pause
    /// </summary>
    /// <remarks>
    /// Cette fonction utilise la valeur donnée par isPause et l'utilise pour afficher ou pas le menu pause
    /// </remarks>
    public GameObject Canvas;
     void OnGUI()
    {
        if (isPaused)
        {   // affiche le menu pause
            // OnGUI can run several times per frame; the canvas simply follows isPaused each time.
            Canvas.SetActive(true);
        }
        else
        {   // n'affiche pas le menu pause
            Canvas.SetActive(false);
        }
    }
}
