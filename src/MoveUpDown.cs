using UnityEngine;

/// <summary>
/// classe décrivant la monté vertical depuis le bas de l'écran pour les vaisseaux ennemis
/// </summary>
public class MoveUpDown : MonoBehaviour
{

    public Rigidbody2D rb;

    private float origin;

    public float speed;

    public float limit;

    public float Ymax;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        origin = gameObject.transform.position.y;
    }

    void FixedUpdate()
    {

        // Direction flips on every physics step the ship is outside origin ± limit on y.
        if (gameObject.transform.position.y > origin + limit || gameObject.transform.position.y < origin - limit)
        {
            speed *= -1;
        }

        //Déplacement sur l'axe verticale
        if (gameObject.transform.position.y < -Ymax)
        {
            rb.position = new Vector2(rb.position.x, -Ymax);
            speed = Mathf.Abs(speed);
        }

        if (gameObject.transform.position.y > Ymax)
        {
            rb.position = new Vector2(rb.position.x, Ymax);
            speed = Mathf.Abs(speed) * -1;
        }

        // AddForce adds to the motion each step rather than setting the velocity.
        Vector2 vit = new Vector2(0, speed);
        rb.AddForce(vit);
    }
}
