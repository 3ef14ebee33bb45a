using UnityEngine;

/// <summary>
/// Classe décrivant la collision entre le boss des vagues infini et le joueur
/// </summary>
public class Destroy_by_contact_boss_infini : MonoBehaviour
{
    ///<summary>
    /// fonction détruisant le boss après un certain nombre de tir
    /// </summary>
    /// <example>
    /// <para> Il faut la placer sur le boss </para>
    void OnTriggerEnter2D (Collider2D other)
    {
        if( gameObject.tag =="Boss" && other.tag ==("Bolt"))
        {
            Destroy (other.gameObject);
            GetComponent<Lifes>().DecrementLife(1);

            if ( GetComponent<Lifes>().RecupLife() <= 0)
            {
                Destroy(gameObject);
                GameObject.Find("Score_obj").GetComponent<Score>().AddScore(100);
                // Instead of loading a scene, the camera's InfiniWaves schedules the next boss and
                // restarts the enemy wave.
                GameObject.Find("Main Camera").GetComponent<InfiniWaves>().NewBoss();
            }
        }
    }
}
