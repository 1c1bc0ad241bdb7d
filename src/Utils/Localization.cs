using USBConnectorIntegratorETS.Strings;

namespace USBConnectorIntegratorETS.Utils
{
    /// <summary>
    /// Looks up the translated texts in the string resources.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// Gets the string resource of the given key, or the key itself when there is no such resource.
        /// </summary>
        /// <param name="key">Name of the string resource</param>
        public static string GetTranslation(string key)
        {
            return Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;
        }
    }
}
