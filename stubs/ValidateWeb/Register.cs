// Stand-in for the client of the product's registration web service, compiled into the program.
// The service can't be had here, so every call is refused with a message that says so.
namespace UrlChecker.ValidateWeb
{
    public class Register
    {
        private const string Refused = "No***Registration can't be done here: the registration service is not available.";

        public string Registeration(string userName, string key, string ip)
        {
            return Refused;
        }

        public string UnRegister(string userName, string key, string ip)
        {
            return Refused;
        }
    }
}
