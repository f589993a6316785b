// Stand-in for Unity: Quit ends the start's loop.
namespace UnityEngine
{
    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
