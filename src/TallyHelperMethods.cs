using System.Configuration;

namespace TallyZalroRen
{
    /// <summary>
    /// Values shared by the forms: the data service address from App.config, and the Tally address,
    /// company and logged user that the login fills.
    /// </summary>
    internal class TallyHelperMethods
    {
        public static string DataURL = ConfigurationManager.AppSettings["DataURL"];
        public static string TallyURL = string.Empty;
        public static string gCompanyName = string.Empty;
        public static string gCompanyAddress = string.Empty;
        public static bool IsTallyEducationMode = false;
        public static string gLoggedUserCode = string.Empty;
        public static string gLoggedUserName = string.Empty;
    }
}
