using UnityEngine;

///<summary>
///Classe quittant le jeu
/// </summary>
public class QuitGame : MonoBehaviour
{
    ///<summary>
    ///Fonction finissant le jeu
    /// </summary>
    /// <example>
    /// <para>Est utilisé par le bouton quitter</para>
    /// </example>
    public void Quit() // Fonction appelé par le bouton pour quitté le jeu
    {
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }
}
