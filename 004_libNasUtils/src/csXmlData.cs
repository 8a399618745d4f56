using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace libNasUtils
{
    /// <summary>
    /// Reads the wizard's XML files: the language file (root/section/key), the guide file with the
    /// NAS models (root/nas with name, lcd and guide) and the router list (root/company/model).
    /// </summary>
    public static class csXmlData
    {
        private static XmlDocument langXml;

        /// <summary>
        /// The text of section/key in the language file; "" when the file or the key is missing.
        /// </summary>
        public static string GetLangXml(string section, string key)
        {
            if (langXml == null)
            {
                langXml = Load(csNasInfo.LangFile);
            }
            XmlNode node = langXml == null ? null : langXml.SelectSingleNode("//root/" + section + "/" + key);
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// The display names of the NAS models; the first word is the model key.
        /// </summary>
        public static List<string> GetNasListXml()
        {
            List<string> list = new List<string>();
            foreach (XmlElement nas in Select(csNasInfo.GuideXmlFile, "//root/nas"))
            {
                list.Add(nas.GetAttribute("name"));
            }
            return list;
        }

        /// <summary>
        /// True when the model of that display name has a display showing its IP address.
        /// </summary>
        public static bool GetNasLcdCHK(string modelDisplayName)
        {
            foreach (XmlElement nas in Select(csNasInfo.GuideXmlFile, "//root/nas"))
            {
                if (nas.GetAttribute("name") == modelDisplayName)
                {
                    return nas.GetAttribute("lcd") == "true";
                }
            }
            return false;
        }

        /// <summary>
        /// The guide page of a model key, relative to the program folder and starting with '\'.
        /// </summary>
        public static string GetNasGuideXml(string modelKey)
        {
            foreach (XmlElement nas in Select(csNasInfo.GuideXmlFile, "//root/nas"))
            {
                if (nas.GetAttribute("name").Split(' ')[0] == modelKey)
                {
                    return nas.GetAttribute("guide");
                }
            }
            return "";
        }

        public static List<string> RoutCompanyList()
        {
            List<string> list = new List<string>();
            foreach (XmlElement company in Select(csNasInfo.RouteListPath, "//root/company"))
            {
                list.Add(company.GetAttribute("name"));
            }
            return list;
        }

        public static List<string> RoutModelList(string brand)
        {
            List<string> list = new List<string>();
            foreach (XmlElement company in Select(csNasInfo.RouteListPath, "//root/company"))
            {
                if (company.GetAttribute("name") == brand)
                {
                    foreach (XmlNode model in company.SelectNodes("model"))
                    {
                        list.Add(model.InnerText);
                    }
                }
            }
            return list;
        }

        private static XmlNodeList Select(string path, string xpath)
        {
            XmlDocument doc = Load(path);
            return doc == null ? new XmlDocument().ChildNodes : doc.SelectNodes(xpath);
        }

        private static XmlDocument Load(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = File.OpenRead(path))
            {
                doc.Load(fs);
            }
            return doc;
        }
    }
}
