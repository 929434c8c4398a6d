// Stand-in for the product's local licence-key check, compiled into the program. The files hold
// no key scheme and none is made here: it accepts no key, so the licence check stays in force.
namespace UrlChecker
{
    public class ToolGate
    {
        public string UserName;

        public bool IsValid(string key)
        {
            return false;
        }
    }
}
