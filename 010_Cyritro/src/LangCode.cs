/*
 * Maps numeric language codes to culture abbreviations and builds language XML file names from
 * them. It also offers string formatting pinned to the English culture, so numbers always use a
 * dot as decimal separator.
 */
using System;
using System.Globalization;

namespace Cyritro
{
	public sealed class LangCode
	{
        public const int English_UK = 0;
        public const int English_US = 4;

        public const int French = 1;
        public const int Italian = 6;
        public const int Danish = 7;

        public const int Spanish = 2;
        public const int German = 5;
        public const int Dutch = 3;

        public const int Swedish = 8;
        public const int Polish = 9;
        public const int Finnish = 10;
        public const int Chinese_Traditional = 11;
        public const int Chinese_Simplified = 12;

		/// <summary>
		/// Shared by every Format call, so output does not vary with the device's current culture.
		/// </summary>
		static CultureInfo EnglishFormat=new CultureInfo("en");

        public static string Format(string format, params object[] args)
        {
            return string.Format(EnglishFormat, format, args);
        }

		/// <summary>
		/// Example: English_US (4) becomes "en-US", which the string overload turns into
		/// "lang_en.xml".
		/// </summary>
		public static string GetXmlFile(int registryCode, string prefix="lang")
        {
			return GetXmlFile(GetAbbreviation(registryCode), prefix);
        }

		public static string GetXmlFile(string lang, string prefix="lang")
        {
            // The two English forms are swapped: any "en-" variant maps to "en", and plain "en"
            // maps to "en-US". So English_UK (0) gives "lang_en-us.xml" and English_US gives
            // "lang_en.xml". A null lang throws here.
            if(lang.StartsWith("en-")){
                lang = "en";
            }
            else if(lang.Equals("en")){
                lang = "en-US";
            }

			// Regional Spanish such as "es-MX" shares the plain "es" file.
			if(lang.StartsWith("es-")){
				lang = "es";
			}

			// The name is lowercased, so the Chinese codes yield "lang_zh-hant.xml" and
			// "lang_zh-hans.xml".
			return string.Format("{0}_{1}.xml", prefix, lang.ToLower());
        }

        public static string GetAbbreviation(int registryCode)
        {
            switch (registryCode)
            {
            case Danish:
                return "da";
            case German:
                return "de";
            case Spanish:
                return "es";
            case French:
                return "fr";
            case Italian:
                return "it";
			case English_UK:
				return "en";
			case English_US:
				return "en-US";
			case Dutch:
				return "nl";
			case Swedish:
				return "sv";
			case Polish:
				return "pl";
			case Finnish:
				return "fi";
			case Chinese_Traditional:
				return "zh-hant";
			case Chinese_Simplified:
				return "zh-hans";
            default:
                // Any code not listed, including negatives or values above 12, falls back to
                // English "en".
                return "en";
            }
        }

		public LangCode ()
		{
		}
	}
}
