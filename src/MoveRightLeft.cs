using UnityEngine;

/// <summary>
/// script décrivant le déplacement horizontal des vaisseaux ennemis
/// </summary>
public class MoveRightLeft : MonoBehaviour
{

    public Rigidbody2D rb;
    private float origin;
    public float speed;
    public float speed_down;
    public float limit;
    public float Xmax;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        origin = gameObject.transform.position.x;
    }

    void FixedUpdate()
    {
 
        // Direction flips on every physics step the ship is outside origin ± limit.
        if(gameObject.transform.position.x > origin + limit || gameObject.transform.position.x < origin - limit)
        {
            speed *= -1;
        }
        
        //Déplacement sur l'axe horizontale
        if (gameObject.transform.position.x < -Xmax)
        {
            // Clamped to -Xmax and the speed made positive whatever its previous sign, so the ship
            // heads back inward.
            rb.position = new Vector2(-Xmax,rb.position.y);
            speed = Mathf.Abs(speed);
        }

        if (gameObject.transform.position.x > Xmax)
        {
            rb.position = new Vector2(Xmax,rb.position.y);
            speed = Mathf.Abs(speed) * -1;
        }

        Vector2 vit = new Vector2(speed, speed_down);// vitesse des vaisseaux ennemis sur les axes x et y
        rb.velocity = vit;
    }
}
