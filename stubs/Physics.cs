// Stand-in for the Unity engine: 2D and 3D bodies, colliders and contacts. Physics is not
// simulated: the host delivers contacts (Host.Enter, Exit, Collide, Separate) and each frame moves
// a simulated body by its velocity. A force changes the velocity by force over mass.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public sealed class Collision2D
    {
        public readonly Collider2D collider;

        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public bool simulated = true;
        public bool freezeRotation;

        public void AddForce(Vector2 force) => velocity += force / mass;

        public bool IsSleeping() => velocity.x == 0f && velocity.y == 0f;
    }

    public enum ForceMode { Force, Acceleration }

    public class Collider : Component { }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f;
        public float maxAngularVelocity = 7f;

        /// <summary>Torque in the body's own axes, applied over this frame; spin stays under maxAngularVelocity.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += transform.rotation * torque * (Time.deltaTime / (mode == ForceMode.Force ? mass : 1f));
            if (angularVelocity.magnitude > maxAngularVelocity)
                angularVelocity = angularVelocity.normalized * maxAngularVelocity;
        }

        /// <summary>Pushes away from a point lowered by upwardsModifier, falling off linearly to nothing at radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            float distance = (transform.position - explosionPosition).magnitude;
            if (distance >= explosionRadius)
                return;
            Vector3 direction = (transform.position - (explosionPosition - new Vector3(0f, upwardsModifier, 0f))).normalized;
            velocity += direction * (explosionForce * (1f - distance / explosionRadius) / mass);
        }
    }

    public static class Physics
    {
        /// <summary>Colliders of active objects whose position lies within radius.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
            => Host.Scene().SelectMany(g => g.components).OfType<Collider>()
                .Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
    }
}
