using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Classe affichant le score du joueur
/// </summary>
/// <summary>
/// Fonction gérant l'affichage du score
///</summary>
/// <remarks>
/// Cette fonction permet d'afficher le score du joueur avec différente mise en place en fonction de la scène actuelle
/// </remarks>
public class PrintTheScore : MonoBehaviour
{
    private static float score;
    public Text text_score;
    float Xmax;
    float Ymax;
    float SizeX;
    float SizeY;
    public Vector2 position1;
    public Vector2 position2;

    void Start()
    {
        // These overwrite any values set in the inspector.
        position1.x = 750;
        position1.y = 350;
        position2.x = 15;
        position2.y = 20;
        Xmax = 1;
        Ymax = 1;
        score = GameObject.Find("Score_obj").GetComponent<Score>().RecupScore();
    }

    void Update()
    {
        PrintScore();
    }

    void PrintScore()
    {
        Vector3 pos;

        Scene scene = SceneManager.GetActiveScene();

        // Permet de géré l'affichage en fonction des coordonées des scènes
        SizeX = GameObject.Find("Main Camera").GetComponent<Camera>().rect.width;
        SizeY = GameObject.Find("Main Camera").GetComponent<Camera>().rect.height;
        score = GameObject.Find("Score_obj").GetComponent<Score>().RecupScore();

        if (scene.name == "win" || scene.name == "dead")
        {
            // With a full-screen camera rect of 1 by 1, end screens put the text at (750, 350) and
            // levels at (15, 20); a smaller rect scales these down. Rect width feeds x and height
            // feeds y.
            pos.x = position1.x * SizeX/ Xmax;
            pos.y = position1.y * SizeY/ Ymax;
            pos.z = 0;
        }
        else
        {
            pos.y = position2.y * SizeY/ Ymax;
            pos.x = position2.x * SizeX / Xmax;
            pos.z = 0;
        }
        text_score.text = "Score : " + score.ToString(); // Permet d'actualisé le score
        text_score.transform.position = pos;
    }
}
