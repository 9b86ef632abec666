/*
 * Exposes an Initialize entry point, whose body does no work.
 */
namespace Bootstrap
{
    internal class Bootstrapper
    {
        private static bool initialized;

        internal static void Initialize()
        {
        }
    }
}
