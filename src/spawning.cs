using UnityEngine;

/// <summary>
/// Classe permettant de faire spawn les vaisseaux ennemis dans le jeu
/// </summary>
public class Spawning : MonoBehaviour
{
    public GameObject[] hazards;
    public Vector2 spawnValue;
    private float spawning;
    public float wait_wave;

    void Start()
    {
        SpawnWaves();
    }


    void FixedUpdate()
    {
        SpawnWaves();
    }

    ///<summary>
    /// Fonction permettant de faire spawn les vaisseaux ennemis
    ///</summary>
    /// <example>
    ///<para> Cette fonction ne fera apparaitre qu'une entité par temps donnés </para>
    ///<para> apparition aléatoire sur l'axe horizontale avec les coordonées y du GameObject</para>
    void SpawnWaves()
    {
        // spawning starts at 0, so one hazard appears on Start, then one every wait_wave seconds
        // at a random x within ±spawnValue.x; hazards must not be empty.
        if(Time.timeSinceLevelLoad > spawning)
        {
            GameObject hazard = hazards[Random.Range(0,hazards.Length)];
            Vector2 spawnPosition = new Vector2(Random.Range(-spawnValue.x, spawnValue.x), spawnValue.y);
            Quaternion spawnRotation = Quaternion.identity;
            Instantiate(hazard, spawnPosition, spawnRotation);   
            spawning = Time.timeSinceLevelLoad + wait_wave;
        }        
    } 
}
