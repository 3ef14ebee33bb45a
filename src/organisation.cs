using UnityEngine;

///<summary>
/// Classe d'affichage de la première scéne avec les deux phrases
public class Organisation : MonoBehaviour
{
    public GameObject start1; // premier texte affiché
    public GameObject start2; // deuxième texte affiché
    public float offset1; //  Temps d'affichage du premier texte
    public float offset2; // temps d'affichage du deuxième texte
    public float offset_fondu;
    private Color newColor;
    private int start;
    private int fondu;

    void Start()
    {
        fondu = 1;
        start = 1;
        newColor = Color.white;
        start2.GetComponent<SpriteRenderer>().color = Color.black;
        start2.SetActive(false);
        start1.SetActive(true);
    }

    void FixedUpdate()
    {
        // start 1 means the intro fades are still running; fondu 1 darkens start1, fondu 2
        // brightens start2.
        if(Time.timeSinceLevelLoad > offset1 && start == 1 )
        {   // Afichage premier texte

            if(fondu == 1) // Le texte s'assombrit
            {
                // Each physics step subtracts offset_fondu; with 0.02, white reaches black in 50
                // steps.
                newColor.r -= offset_fondu;
                newColor.g -= offset_fondu;
                newColor.b -= offset_fondu;
                start1.GetComponent<SpriteRenderer>().color = newColor;
            }
            if(start1.GetComponent<SpriteRenderer>().color.r <= 0) // lorsque le texte est devenu noir c'est a dire complétement assombri
            {
                start1.SetActive(false);
                start2.SetActive(true);
                fondu = 2;

            }

            if(start2.GetComponent<SpriteRenderer>().color.r < 1 && fondu == 2) // Le texte passe de noir a aloor pleined couleur
            {
                newColor.b += offset_fondu;
                newColor.r += offset_fondu;
                newColor.g += offset_fondu;
                start2.GetComponent<SpriteRenderer>().color = newColor;
                if(start2.GetComponent<SpriteRenderer>().color.r >= 1)
                {
                    start = 2;
                }

            }
        }

        // After offset1 + offset2 seconds start2 fades to black and the main menu loads, even if
        // the earlier fades have not finished.
        if(Time.timeSinceLevelLoad > offset1 + offset2) // lorsque les deux texte ont été afficher, lance le menu principal
        {
            newColor.r -= offset_fondu;
            newColor.g -= offset_fondu;
            newColor.b -= offset_fondu;
            start2.GetComponent<SpriteRenderer>().color = newColor;
            if(start2.GetComponent<SpriteRenderer>().color.r <= 0)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
            }
        }
    }
}
