using UnityEngine;

/// <summary>
/// Script décrivant le repères de tir pour les vaisseaux ennemis
public class Shoot : MonoBehaviour
{
    public Transform spawn;
    public GameObject bullet;
    public float offset;
    private float time_shoot;

    void Start()
    {
        time_shoot = offset;
    }


    void Update()
    {
        
        // Time.time counts from game start, not level load, so shots come every offset seconds on
        // that clock.
        if (Time.time > time_shoot)
        {
            Instantiate(bullet, spawn.position, spawn.rotation);
            time_shoot = Time.time + offset;
        }
    }
}
