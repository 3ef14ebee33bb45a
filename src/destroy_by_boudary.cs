using UnityEngine;

/// <summary>
/// Classe détuisant des gameObject sortant de l'écran
public class destroy_by_boudary : MonoBehaviour
{
    ///<summary>
    /// fonction détruisant automatiquement un gameObject sortant de l'écran
    /// </summary>
    /// <example>
    /// <para> ce script est le plus utilisé ansi le plus utile à placer sur les gameObject qui ont besoin d'être détruits après une sortie de l'écran</para>
    void OnTriggerExit2D (Collider2D other)
    {
        // Whatever leaves this trigger is destroyed, so this object's collider must cover the
        // whole play area.
        Destroy(other.gameObject);
    }
}
