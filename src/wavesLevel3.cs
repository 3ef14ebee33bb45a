using UnityEngine;

/// <summary>
/// script permettant le changement de vague dans le niveau 3
/// </summary>
/// <summary>
/// fonction permettant de changer de vague, passer d'une vague de vaisseau à celle de boss
/// </summary>
/// <example>
/// <para> Il est actif uniquement dans le niveau 3</para>
public class wavesLevel3 : MonoBehaviour
{
    public GameObject Wave1;
    public GameObject Boss;
    public float BeginBoss;

    void Start()
    {
        Wave1.SetActive(true);
        Boss.SetActive(false);
    }


    void Update()
    {
        // Checked every frame after BeginBoss, so the wave stays hidden and the boss object stays
        // active.
        if (Time.timeSinceLevelLoad > BeginBoss)
        {
            Wave1.SetActive(false);
            Boss.SetActive(true);
        }
    }
}
