namespace Evteza
{
    public static class StringHelper
    {
        public static string[] Split(string text, char separator)
        {
            return text.Split(separator);
        }

        /// <summary>
        /// Text of an embedded resource; FileNotFoundException when the assembly has none of that
        /// name.
        /// </summary>
        public static string GetFromAssemblyResources(System.Reflection.Assembly assembly, string resName)
        {
            using (var stream = assembly.GetManifestResourceStream(resName))
            {
                if (stream == null)
                    throw new System.IO.FileNotFoundException(resName);
                using (var reader = new System.IO.StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
