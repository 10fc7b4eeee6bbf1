/*
 * Process-wide mutable flags shared by every caller, both starting false.
 */
namespace Melrania.ReleaseReporting.Core.Configuration
{
    public static class Constants
    {
        public static bool _viewerMode = false;
        public static bool _isApplicationCloseTriggered = false;
    }
}
