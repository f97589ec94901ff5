//
// Informations importantes de l'application
//
namespace NahimicSettingsInfos
{
    // c'est normalement les mêmes
    public static class NahimicSettingsAssemblyInfos
    {
        /// <summary>
        /// A separate literal, not a reference to IxleRen.ProductAssembliesInfos, so edits made
        /// there do not reach this class.
        /// </summary>
        public const string g_sAssemblyProduct = "asusphoebus";

        // version container
        public const string g_sAssemblyVersionMajor = "1";
        public const string g_sAssemblyVersionMinor = "0";
        public const string g_sAssemblyVersionPatch = "8";

        /// <summary>
        /// Built at compile time from the three parts, giving "1.0.8".
        /// </summary>
        public const string g_sAssemblyVersion = g_sAssemblyVersionMajor + "." +
                                                    g_sAssemblyVersionMinor + "." +
                                                    g_sAssemblyVersionPatch;
    }
}
