// Stand-in for Unity: a camera; it renders nothing.
namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// The scene's camera.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera[] cameras = FindObjectsOfType<Camera>();
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }
    }
}
