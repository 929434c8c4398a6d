namespace UrlChecker
{
    /// <summary>
    /// The log history settings: the settings dialog opened on its History tab.
    /// </summary>
    public class SaveLogs : Email
    {
        public SaveLogs() : base("history")
        {
        }
    }
}
