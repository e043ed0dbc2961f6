// STAND-IN for the licence server, which cannot be reached here. It always refuses: no key is valid
// and none can be activated.
namespace LicenseServer
{
    public static class LicenseServerClient
    {
        public const string RefusedMessage = "The licence server refused this key.";

        public static bool Validate(string key, string name, out string message)
        {
            message = RefusedMessage;
            return false;
        }

        public static bool Activate(string key, string name, out string message)
        {
            message = RefusedMessage;
            return false;
        }
    }
}
