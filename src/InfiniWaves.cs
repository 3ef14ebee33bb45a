using UnityEngine;

/// <summary>
/// Classe spawnant les vagues des niveaux infinis
/// </summary>
/// <param name="Wave1">Vague de vaisseaux ennemis a faire spawn</param>
/// <param name="SpawnBoss">Point d'apparition du boss</param>
/// <param name="Boss">Boss a faire spawn</param>
/// <param name="BeginBoss">Temps auquel le boss doit apparaitre</param>
/// <param name="waitBoss">Délai avant l'apparition du boss</param>
/// <summary>
/// Fonction permettant de faire l'initialisation
/// </summary>
/// <summary>
/// Fonction permettant de lancer la vague de vaisseaux ennemis et le boss
/// </summary>
public class InfiniWaves : MonoBehaviour
{
    public GameObject Wave1;
    public Transform SpawnBoss;
    public GameObject Boss;
    public float BeginBoss; //temps auquel le boss doit apparaitre
    public float waitBoss; // délai avant l'apparition du boss
    private float repeat; // valeur permettant de savoir si la camera peut spawn le boss ou non

    void Start()
    {
        // The inspector value of BeginBoss is overwritten, so the first boss comes waitBoss
        // seconds after load.
        BeginBoss = waitBoss;
        Wave1.SetActive(true);
        repeat = 1;
    }


    void Update()
    {
        // repeat 1 means a boss may spawn; it drops to 0 so only one boss exists until NewBoss
        // runs after that boss dies.
        if (Time.timeSinceLevelLoad > BeginBoss && repeat == 1)
        {   // Apparition du boss
            Vector2 spawnPosition = SpawnBoss.position;
            Wave1.SetActive(false);
            Instantiate(Boss, spawnPosition, Quaternion.identity);
            repeat = 0;
        }
    }

    ///<summary>
    ///Fonction permettant de respawn un nouveau boss
    ///</summary>
    ///<remarks>
    /// Cette fontion permet de faire apparaitre de nouveaux boss durant le niveau infini ansi que relancer la création de vaisseaux
    ///</remarks>
    ///<example>
    ///<para> Cette fonction est appelé uniquement dans le niveau infini </para>
    public void NewBoss()
    {
        // The next boss time is relative to now: killed at 40 s with waitBoss 20, the next one
        // appears at 60 s.
        BeginBoss = Time.timeSinceLevelLoad + waitBoss;
        Wave1.SetActive(true);
        repeat = 1;
    }
}
