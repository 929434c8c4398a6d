using Microsoft.Win32;

namespace UrlChecker
{
    /// <summary>
    /// Keeps the registered user name and key in the current user's registry. A copy counts as
    /// registered only when the stored details pass the key check of ToolGate.
    /// </summary>
    public class RegistryDetails
    {
        private const string KeyPath = @"Software\URL Checker\Registration";

        public string UserName = "";
        public string UserKey = "";

        /// <summary>
        /// Reads the stored details; both stay empty when none are stored.
        /// </summary>
        public void GetUserDetails()
        {
            UserName = "";
            UserKey = "";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                if (key != null)
                {
                    UserName = (string)key.GetValue("UserName", "");
                    UserKey = (string)key.GetValue("UserKey", "");
                }
            }
        }

        public void RegisterProduct()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("UserName", UserName);
                key.SetValue("UserKey", UserKey);
            }
        }

        public bool UnRegisterProduct()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            UserName = "";
            UserKey = "";
            return true;
        }

        public bool IsRegistered()
        {
            GetUserDetails();
            if (UserName == "" || UserKey == "")
            {
                return false;
            }
            ToolGate gate = new ToolGate();
            gate.UserName = UserName;
            return gate.IsValid(UserKey);
        }
    }
}
