// Stand-in for Unity's UnityEngine.Rigidbody2D: no physics runs; AddForce changes velocity as one
// 0.02 s physics step of a 1 kg body would.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }
    }
}
