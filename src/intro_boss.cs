using UnityEngine;

/// <summary>
/// script permettant l'apparition du boss du premier niveau
/// </summary>
/// <summary>
/// fonction permettant de placer le boss en tant qu'objet actif pour ensuite le déplacer aprés un laps de temps donné
/// </summary>
/// <example>
/// <para> Elle se concentre sur le 1er Niveau et elle est combiné à la classe activationSuperSpawn </para>
public class intro_boss : MonoBehaviour
{
    private Rigidbody2D rb;
    public Vector2 velocity;
    public Vector2 newPosition;
    private int keep;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>(); 
        // The collider stays off while the boss moves in, so bolts cannot hit it before it reaches
        // newPosition.y.
        GetComponent<BoxCollider2D>().enabled = false;
        keep = 0;
    }

    void FixedUpdate()
    {
        if(keep == 0)
        {
            rb.MovePosition(rb.position + velocity * Time.fixedDeltaTime);
        }
        // velocity must point down on y for this to be reached; the script then disables itself
        // and stops moving the boss.
        if( rb.position.y <= newPosition.y)
        {
            keep = 1;
            GetComponent<BoxCollider2D>().enabled = true;
            GetComponent<intro_boss>().enabled = false;

        }
    }
}
