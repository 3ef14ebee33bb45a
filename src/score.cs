using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Classe gérant le score du joueur
///</summary>
/// <remarks>
/// Cette classe comporte une fonction d'initialisation du score, de mise à jour du score et de récupération du score
/// </remarks>
public class Score : MonoBehaviour
{
    public float score;
    void Start()
    {
        // Reset only in Start, which runs once per object, so a Score_obj carried across scenes
        // keeps its total.
        score = 0;
    }
    ///<summary>
    /// Fonction permettant d'augmenter le score du joueur
    ///</summary>
    /// <example>
    /// <para> Peut être apeller lors de la destruction des vaisseaux ennemis ou des boss</para>
    public void AddScore(int offset)
    {
        score += offset;
    }

    ///<summary>
    /// Fonction permettant de récupérer le score du joueur
    /// </summary>
    /// <example>
    /// <para> Utilisé lors de l'affichage du score</para>
    public float RecupScore()
    {
        return score;
    }
}
