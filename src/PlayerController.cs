using UnityEngine;

/// <summary>
/// Classe décrivant le déplacement et les tirs du vaisseau du joueur
/// </summary>
/// <example>
/// <para> Il faut la placer sur le vaisseau du joueur, avec la prefab de ses tirs</para>
public class PlayerController : MonoBehaviour
{
    public float speed;
    public Boundary boundary; // limites de la zone de jeu du joueur
    public GameObject shot; // prefab des tirs du joueur
    public Transform shotSpawn; // point d'apparition des tirs
    public float fireRate; // temps entre deux tirs
    private float nextFire;
    private Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // déplacement avec les flèches du clavier
        Vector2 movement = new Vector2(0, 0);
        if (Input.GetKey(KeyCode.LeftArrow)) movement.x -= 1;
        if (Input.GetKey(KeyCode.RightArrow)) movement.x += 1;
        if (Input.GetKey(KeyCode.DownArrow)) movement.y -= 1;
        if (Input.GetKey(KeyCode.UpArrow)) movement.y += 1;
        rb.velocity = movement * speed;

        // le vaisseau ne sort pas de la zone de jeu
        Vector2 next = rb.position + rb.velocity * Time.fixedDeltaTime;
        rb.MovePosition(new Vector2(Mathf.Clamp(next.x, boundary.xMin, boundary.xMax), Mathf.Clamp(next.y, boundary.yMin, boundary.yMax)));
    }

    void Update()
    {
        // un tir tous les fireRate secondes tant que la barre d'espace est appuyée
        if (Input.GetKey(KeyCode.Space) && Time.time > nextFire)
        {
            Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
            nextFire = Time.time + fireRate;
        }
    }
}
