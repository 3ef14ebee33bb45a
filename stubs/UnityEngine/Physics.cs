// Stand-in for the Unity engine: 2D bodies without gravity or drag (mass 1) and box triggers.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        Vector2? target;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            velocity += mode == ForceMode2D.Impulse ? force : force * Time.fixedDeltaTime;
        }

        // Reached in the next physics step.
        public void MovePosition(Vector2 position) => target = position;

        internal void Step()
        {
            position = target ?? position + velocity * Time.fixedDeltaTime;
            target = null;
        }
    }

    public class Collider2D : Behaviour { }

    // Centred on its object's position.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector2 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }
}
