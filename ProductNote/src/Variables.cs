using System.Configuration;

namespace ProductNote
{
    /// <summary>
    /// Values the whole program shares.
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// The help document's name; {0} is the lower-case language alias.
        /// </summary>
        public static string TemplateHelpFile
        {
            get { return "help_{0}.html"; }
        }

        /// <summary>
        /// The registration helper's file name.
        /// </summary>
        public static string RGServiceUtilityName
        {
            get { return "RGService.exe"; }
        }

        /// <summary>
        /// The program's site, ending in "/": the setting homeSiteURL of the program's .config.
        /// </summary>
        public static string homeSiteURL
        {
            get { return ConfigurationManager.AppSettings["homeSiteURL"]; }
        }

        public static bool Logging { get; set; }

        /// <summary>
        /// Heights of a grid tile in the modes Small, Medium and Big.
        /// </summary>
        public static int GBIShortHeight
        {
            get { return 22; }
        }

        public static int GBIMediumHeight
        {
            get { return 100; }
        }

        public static int GBIBigHeight
        {
            get { return 250; }
        }
    }
}
