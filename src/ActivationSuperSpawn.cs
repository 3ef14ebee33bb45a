using UnityEngine;

/// <summary>
/// script permettant l'activation du boss du 1er Niveau
/// </summary>
/// <example>
/// <para> Permet d'afficher le boss au début du niveaux au bout d'un temps donné</para>
/// 
public class ActivationSuperSpawn : MonoBehaviour
{
    public GameObject spawn;

    public float fireRate;

    public float time_fire;
    
    private float current;

    void Start()
    {
        current = fireRate;
        spawn.SetActive(false);
    }

    void Update()
    {
        // spawn is on from current until current + time_fire, then off for fireRate seconds; with
        // fireRate 10 and time_fire 3 it is on from 10 to 13 s, then 23 to 26 s, and so on.
        if(Time.timeSinceLevelLoad > current)
        {
            spawn.SetActive(true);
        }
        if(Time.timeSinceLevelLoad > current+time_fire)
        {
            spawn.SetActive(false);
            current = Time.timeSinceLevelLoad + fireRate;
        }
    }
}
