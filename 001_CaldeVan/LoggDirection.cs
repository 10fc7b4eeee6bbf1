/*
 * Defines a single named value, ServerToEd8, fixed at 2.
 */
namespace Melrania.CaldeVan
{
    public enum LoggDirection
    {
        ServerToEd8 = 2
    }
}
