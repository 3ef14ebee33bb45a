using UnityEngine;

/// <summary>
/// classe décrivant la contrainte pour les vaisseaux ennemis de suivre le joueur
/// </summary>
public class FollowTheEnnemy : MonoBehaviour
{
    private Vector2 movement;
    public float speed; // vitesse des vaisseaux verticalement
    public float limitSpeed; // limite de vitesse horizontalement
    private Transform player;
    private Rigidbody2D rb;
    void Start()
    {
        player = GameObject.Find("Player").transform;
        rb = GetComponent<Rigidbody2D> ();
        movement.x = 0;
        movement.y = 0;
    }


    void FixedUpdate()
    {
        NewVelocity();
        rb.AddForce(movement);
    }

    void NewVelocity(){
        if (player)
        {
            // The force grows by speed each physics step toward the player's x until it reaches
            // ±limitSpeed; it is never reset, only changed step by step in the other direction.
            if (gameObject.transform.position.x > player.position.x && movement.x > -limitSpeed)
                movement.x += - speed;
            else if (gameObject.transform.position.x < player.position.x && movement.x < limitSpeed)
                movement.x += speed;
        }
    }
}
