/*
 * Shared constant names for the updater, including its settings file name.
 */
namespace AppUpdater
{
    public class Globals
    {
        public const string COMPANY_NAME = "Valtevia";
        public const string APP_NAME = "valtevia_updater";
        public const string SETTING_FILE = "updateinfo.txt";
    }
}
