using UnityEngine;

/// <summary>
///Classe gérant les vies des boss
/// </summary>
/// <summary>
/// Fontion décrivant le nombres de vies des boss
///</summary>
/// <remarks>
/// Contient deux fonctions permettant la mise a jour du nombre de vie lors d'un tir et la récupération du nombre de vie du boss
/// </remarks>
/// <example>
/// <para>Il faut absoluement la mettre sur les boss</para>
public class Lifes : MonoBehaviour
{
    /// <summary>
    /// Lowered by one per player bolt; the boss scripts destroy the boss at zero or below.
    /// </summary>
    public int life; // indique les nombre de tir nécessaire pour détruire le boss
    //Permet de décrementer le nombre de vie des boss
    public void DecrementLife(int d_life)
    {
        life -= d_life;
    }
    //Permet de recupérer le nombre de vie des boss
    public float RecupLife()
    {
        return life;
    }
}
