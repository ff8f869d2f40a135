/*
 * Loads key-to-text translations from an XML resource in ResourceAssembly and returns them by key.
 * The static constructor creates the single instance, and the instance registers itself as the
 * ILangStorage service. Loading by language name does nothing when that language is already
 * loaded, while loading by numeric code always reloads. Each load empties the table first and then
 * adds one entry per "string" element, keyed by its name attribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Xml;

namespace Cyritro.Language
{
    public sealed class LangStorage : ILangStorage
    {
        const string TAG = "LangStorage";
        public static readonly LangStorage This;
        
        /// <summary>
        /// Out-slot for the dictionary lookup in GetText; it holds the last value found.
        /// </summary>
        String translation;
        Dictionary<String, String> storage;
        public bool Loaded {  get; set; }
        public string SelectedLang { get; set; }

        static LangStorage()
        {
            This = new LangStorage();
        }


        public bool FirstLoading { get; set; }

        private LangStorage()
        {
            storage = new Dictionary<string, string>();
            ServiceContainer.AddService<ILangStorage>(this);

            SelectedLang = string.Empty;
        }

        public string GetText(string key)
        {
            // A missing key gives an empty string, never null.
            if (storage.TryGetValue(key, out translation)) {
                return translation;
            }
            return string.Empty;
        }

        public void Change(int langCode)
        {
            // This path ignores Loaded and SelectedLang, so it always reloads; it clears Loaded so
            // a later load by name is not skipped.
            Loaded = false;
            LoadStringFromResource(langCode);
        }

        public Assembly ResourceAssembly { get; set; }

        public void LoadStringFromResource(int langCode)
        {
            // The resource name is the fixed namespace prefix plus the file name that
            // LangCode.GetXmlFile builds for this code.
            string resName = string.Format("Cyritro.Language.{0}", LangCode.GetXmlFile(langCode, "lang"));
            LoadStrings(resName);
        }

        public void LoadStringFromResource(string lang)
        {
            // Skips only when the last load succeeded and was for this exact name; string.Equals
            // here is an ordinal, case-sensitive compare.
            if (Loaded && SelectedLang.Equals(lang)) {
                return; // forget it
            }
            string resName = string.Format("Cyritro.Language.{0}", LangCode.GetXmlFile(lang, "lang"));
            // Stores the load result in Loaded and records the name only on success. After a
            // failure SelectedLang keeps the old name, but the table is already empty.
            if (Loaded = LoadStrings(resName)) {
                SelectedLang = lang;
            }
        }

        private bool LoadStrings(string resName)
        {
            // Clearing first means any failure below leaves an empty or partial table, so GetText
            // returns empty strings for the missing keys.
            storage.Clear();
            byte[] data = null;
            try {
                string content = StringHelper.GetFromAssemblyResources(ResourceAssembly, resName);
                data = System.Text.Encoding.UTF8.GetBytes(content);
            }
            catch (System.IO.FileNotFoundException) {
                // A missing resource returns here, before FirstLoading is set.
                return false;
            }
            XmlParser parser = new XmlParser(data);
            // If Begin fails, the method returns without calling End and without setting
            // FirstLoading.
            if (!parser.Begin()) {
                return false;
            }
            try {
                while (parser.NextElement()) {
                    string name = parser.Name;
                    if (name == "string") {
                        // Dictionary.Add throws on a repeated name attribute; the catch below
                        // turns that into a failed load and keeps the entries added so far.
                        storage.Add(parser["name"], parser.Text);
                    }
                }
            }
            catch (Exception ex) {
                Logger.Debug(TAG, ex.Message);
                return false;
            }
            finally {
                parser.End();
                // Set once Begin has succeeded, whether or not parsing then succeeds.
                FirstLoading = true;
            }
            return true;
        }
    }
}
