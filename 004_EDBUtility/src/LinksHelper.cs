/*
 * Supplies database connection strings by reading XML settings and decrypting them with
 * DESEncrypt, caching the default link in the shared CommonValue.Global.DBLink and one named link
 * in a static field.
 */
using E.Common;
namespace E.DBUtility
{
    public class LinksHelper
    {
        private static string str_namedLink = "";
        public static string ConnectionString
        {
            get
            {
                // An empty value means the default link has not been loaded yet, so it is
                // decrypted once and then reused.
                if (CommonValue.Global.DBLink == "")
                {
                    CommonValue.Global.DBLink = DESEncrypt.Decrypt(XMLFun.GetXmlValue("ConnectionString", "value"));
                    
                }
                return CommonValue.Global.DBLink;
            }
        }
        public static string GetConnectionString(string str_configName)
        {
            // The setting is reread only when a different name is requested; asking for the same
            // name again returns the cached link.
            if (CommonValue.Global.DBLinkName == "" || CommonValue.Global.DBLinkName != str_configName)
            {
                CommonValue.Global.DBLinkName = str_configName;
                // The named link is kept apart from DBLink, so ConnectionString keeps
                // returning the default link.
                str_namedLink = DESEncrypt.Decrypt(XMLFun.GetXmlValue(str_configName, "value"));
            }
            return str_namedLink;
        }
    }
}
