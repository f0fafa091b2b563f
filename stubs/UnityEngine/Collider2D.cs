// Stand-in for Unity's UnityEngine.Collider2D: what the trigger messages hand over; no collisions are computed.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
