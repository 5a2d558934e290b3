/*
 * Holds default branding values as public fields that callers may overwrite after construction:
 * the ini file name, the application name, the file extension, a web address and a licensing
 * switch.
 */
using System.Windows.Forms;

namespace CaltanorWindowDotNet
{
    /// <summary>
    /// Data class used to store application branding info.
    /// </summary>
    public class CaltanorApplicationBrandingDotNet
    {
        public string ApplicationIniFileName;
        public string ApplicationName;
        public string ApplicationExtension;
        public string ApplicationUrl;
        public bool AllowRalrenixLicensing;
        /// <summary>
        /// Every field gets a fixed default here, so no string is null after construction, and
        /// licensing starts off.
        /// </summary>
        public CaltanorApplicationBrandingDotNet()
        {
            ApplicationIniFileName = "ralrenix.ini";
            ApplicationName = "Ralrenix";
            ApplicationExtension = ".caltanor";
            ApplicationUrl = "http://www.product.example/";
            AllowRalrenixLicensing = false;
        }
    }
}
