// Stand-in for Unity: what OnCollisionEnter is told of a contact.
namespace UnityEngine
{
    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}
