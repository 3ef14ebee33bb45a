using UnityEngine;

/// <summary>
/// Classe déterminant les vagues de vaisseaux ennemis ansi que l'apparition du boss
/// </summary>
///<param name="spawn_bug">Vaisseaux ennemis a faire spawn</param>
///<param name="spawn_mal">Vaisseaux ennemis a faire spawn</param>
///<param name="boss">Boss a faire spawn</param>
/// <summary>
/// Fonction permettant d'initialiser les vaisseaux a spawn
///</summary>
/// <summary>
/// Fonction spawnant les vaisseaux ennemis dans un ordre donné
/// </summary>
public class Waves : MonoBehaviour
{
    public GameObject spawn_bug;
    public GameObject spawn_mal;
    public GameObject boss;
    private float current_t;
    public float offset; // Temps entre chaque spawn de vaisseaux ennemis
    public float beginBoss; // Temps auquel le boss doit spawn
    private int current;

    void Start()
    {
        current_t = offset;
        current = 1;
        spawn_bug.SetActive(true);
        spawn_mal.SetActive(false);
        boss.SetActive(false);
    }

    void Update()
    {
        // Every offset seconds: the first tick swaps bug for mal, the second brings bug back,
        // later ticks change nothing. Past beginBoss, the boss is shown on the next tick, so it
        // can lag by up to offset.
        if (Time.timeSinceLevelLoad > current_t)
        {   // Affichage des vaisseaux ennemis
            if (current == 1)
            {
                spawn_bug.SetActive(false);
                spawn_mal.SetActive(true);
                current = 2;
            }
            else if (current == 2)
            {
                spawn_bug.SetActive(true);
                current = 3;
            }
            if (Time.timeSinceLevelLoad > beginBoss)
            { // Affichage du boss
                spawn_bug.SetActive(false);
                spawn_mal.SetActive(false);
                boss.SetActive(true);
            }

            current_t = Time.timeSinceLevelLoad + offset;
        }
    }
}
