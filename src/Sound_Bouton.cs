using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// Classe permettant de faire des bruits en appuyant sur des boutons
/// </summary>
/// <summary>
/// Fonction permettant de faire jouer le son lors d'un click
///</summary>
/// <example>
/// <para> Est utilisé par les bouton du menu</para>
public class Sound_Bouton : MonoBehaviour
{
    public AudioSource Beep;
    public void PlayBeep()
    {
        // Play restarts the clip if it is already playing.
        Beep.Play();
    }
}
