using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace jalreren
{
    /// <summary>
    /// UI text of the pages. The strings file is named by appSettings "LanguageXml" (a virtual path
    /// such as ~/lang/strings.xml) and holds one element per key:
    /// &lt;string key="common.OK" en="OK" local="..." dn="..." it="..."/&gt;.
    /// It is read once and kept for the whole application.
    /// </summary>
    public class languageClass
    {
        private static Dictionary<string, Dictionary<string, string>> strings;
        private static readonly object loadLock = new object();

        /// <summary>
        /// The text of key in language ("en", "local", "dn", "it"; null or "" means appSettings
        /// "Language", else "en"). A language without the key gives the "en" text, and a key
        /// without an "en" text gives the key itself, so the result is never null and differs for
        /// every unknown key.
        /// </summary>
        public string displayLanguageXML(string key, string language)
        {
            if (String.IsNullOrEmpty(language))
                language = ConfigurationManager.AppSettings["Language"];
            if (String.IsNullOrEmpty(language))
                language = "en";

            Dictionary<string, string> texts;
            if (LoadStrings().TryGetValue(key, out texts))
            {
                string text;
                if (texts.TryGetValue(language, out text) && text != "")
                    return text;
                if (texts.TryGetValue("en", out text) && text != "")
                    return text;
            }
            return key;
        }

        private static Dictionary<string, Dictionary<string, string>> LoadStrings()
        {
            lock (loadLock)
            {
                if (strings == null)
                {
                    // The application's folder is the base directory of its domain, hosted or not
                    // (System.Web.Hosting is left alone: under Mono, touching it outside a site
                    // hides the appSettings of the program's own config file).
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                        ConfigurationManager.AppSettings["LanguageXml"].TrimStart('~', '/'));

                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);

                    Dictionary<string, Dictionary<string, string>> table = new Dictionary<string, Dictionary<string, string>>();
                    foreach (XmlElement element in doc.DocumentElement.SelectNodes("string"))
                    {
                        Dictionary<string, string> texts = new Dictionary<string, string>();
                        foreach (XmlAttribute attribute in element.Attributes)
                            if (attribute.Name != "key")
                                texts[attribute.Name] = attribute.Value;
                        table[element.GetAttribute("key")] = texts;
                    }
                    strings = table;
                }
                return strings;
            }
        }
    }
}
