using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace DORBETRA.Elrerio.Language
{
    public static class LanguageProvider
    {
        /// <summary>
        ///     Obtiene el mensaje de lenguaje especificado por la <see cref="culture" />.
        /// </summary>
        /// <param name="key">Identificación del mensaje a obtener</param>
        /// <param name="resourceManager">Instancia del elemento resourceManager</param>
        /// <param name="culture">Indica la información de cultura y formato usada por el recurso de lenguaje</param>
        public static string GetValue(string key, ResourceManager resourceManager, CultureInfo culture)
        {
            // Returns null when the key exists in no resource along the culture's fallback chain.
            return resourceManager.GetString(key, culture);
        }

        /// <summary>
        ///     Graba en la colección de diccionario los mensajes del recurso Lenguaje
        /// </summary>
        /// <param name="culture">Identificación del lenguaje a utilizar</param>
        /// <param name="items">Diccionario donde se almacena la colección</param>
        /// <param name="rm">Clase ResourceManager</param>
        public static void LoadResources(CultureInfo culture, Dictionary<string, string> items, ResourceManager rm)
        {
            // With tryParents true, a culture without its own resources falls back to its parent
            // and finally the neutral resources; resourceSet can still be null when nothing is
            // found, and the loop would then throw.
            var resourceSet = rm.GetResourceSet(culture, true, true);

            foreach (var entry in resourceSet)
            {
                // Add throws on a duplicate key, so the dictionary must be empty or hold none of
                // this culture's keys; calling twice with the same dictionary fails.
                items.Add(((System.Collections.DictionaryEntry) entry).Key.ToString(),
                    ((System.Collections.DictionaryEntry) entry).Value.ToString());
            }
        }

        /// <summary>
        ///     Graba el identificador de idioma que será utilizado por el sistema
        /// </summary>
        /// <param name="lang">Identificador de abreviatura de la cultura</param>
        /// <param name="language">Instancia del componente que expone la cultura</param>
        public static void SetCultureInfo(string lang, ILanguage language)
        {
            // Any value that is empty or begins with "es" becomes es-MX and any beginning with
            // "en" becomes en-US; other values pass through unchanged, so an unknown culture name
            // makes the CultureInfo constructor throw.
            if (string.IsNullOrEmpty(lang) || lang.StartsWith("es"))
                lang = "es-MX";
            else if (lang.StartsWith("en"))
                lang = "en-US";
            language.ICulture = new CultureInfo(lang, true);
        }

        /// <summary>
        ///     Graba el identificador de idioma que será utilizado por el sistema
        /// </summary>
        /// <param name="lang">Identificador de abreviatura de la cultura</param>
        public static void SetCultureInfo(string lang)
        {
            if (string.IsNullOrEmpty(lang) || lang.StartsWith("es"))
                lang = "es-MX";
            else if (lang.StartsWith("en"))
                lang = "en-US";
            // Sets only the calling thread's UI culture, so it must run on the thread that later
            // reads the texts.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang, true);
        }

        /// <summary>
        ///     Obtiene el identificador de la cultura del idioma que será utilizado por el sistema
        /// </summary>
        /// <param name="language">Instancia del componente que expone la cultura</param>
        public static string GetCultureInfo(ILanguage language)
        {
            return (language.ICulture ?? Thread.CurrentThread.CurrentUICulture).Name;
        }

        /// <summary>
        ///     Obtiene el identificador de la cultura del sistema
        /// </summary>
        public static string GetCultureSystem()
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
