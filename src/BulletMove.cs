using UnityEngine;

/// <summary>
/// Classe décrivant la trajectoire des tirs du joueur ou des ennemis
public class BulletMove : MonoBehaviour
{
    private Rigidbody2D rb;
    public int speed;
    ///<summary>
    /// fonction initialisant la trajectoire des tirs vers le haut ou bas avec une certaine vitesse
    /// </summary>
    /// <example>
    /// <para> Il faut absolument la placer sur la prefab des tirs du joueur et des tirs des vaisseaux ennemies </para>
    void Start()
    {
        rb = GetComponent<Rigidbody2D> ();
        // A single impulse along the object's own up axis, so the prefab's rotation decides
        // whether the shot flies up or down.
        rb.AddForce(transform.up * speed, ForceMode2D.Impulse);
    }
}
