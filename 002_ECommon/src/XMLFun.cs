using System;
using System.IO;
using System.Xml;

namespace E.Common
{
    /// <summary>
    /// Reads the settings file Config.xml that lies beside the program: one element per setting,
    /// its value in an attribute.
    /// </summary>
    public static class XMLFun
    {
        public static string ConfigFile = "Config.xml";

        public static string GetXmlValue(string str_node, string str_attribute)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFile));
            XmlElement xmlNode = xmlDoc.DocumentElement.SelectSingleNode("//" + str_node) as XmlElement;
            if (xmlNode == null)
                return "";
            return xmlNode.GetAttribute(str_attribute);
        }
    }
}
