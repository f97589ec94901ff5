/*
 * Holds compile-time product constants: identity strings and a version built from three parts.
 * Because they are const, C# copies their values into each assembly that uses them at build time,
 * so a change only reaches those assemblies once they are rebuilt. NhBaseConfig and NhLauncher
 * build the user folder, the launcher window class and the preferences registry path from them.
 */
namespace IxleRen
{
    /// <summary>
    /// Classe contenant les informations principales de chacun des produits
    ///
    ///  please not that only settable are valid between product and NOT CAPABILITIES
    /// </summary>
    /// 
    public static class ProductAssembliesInfos
    {
        public const string g_sAssemblyProduct = "asusphoebus";
        public const string g_sAssemblyDisplayProductName = "Xonar Phoebus";
        public const string g_sAssemblyTechno = "Nahimic";
        public const string g_sAssemblyProductType = "APO";
        public const string g_sAssemblyCompany = "ObroDorcomputer.Inc";
        public const string g_sAssemblyWebSite = "www.vendor.example";
        
        public const string g_sAssemblyVersionMajor = "1";
        public const string g_sAssemblyVersionMinor = "0";
        public const string g_sAssemblyVersionPatch = "8";

        /// <summary>
        /// Joined at compile time: "1" + "." + "0" + "." + "8" gives "1.0.8". That text also
        /// appears in the user folder name and the registry path, so changing any part moves where
        /// settings are looked up.
        /// </summary>
        public const string g_sAssemblyVersion = g_sAssemblyVersionMajor + "." +
                                                    g_sAssemblyVersionMinor + "." +
                                                    g_sAssemblyVersionPatch;

        public const string g_sAssemblyShortVersion = g_sAssemblyVersionMajor + "." +
                                                        g_sAssemblyVersionMinor + "." +
                                                        g_sAssemblyVersionPatch;

        public const string g_sAssemblyTrademark =  g_sAssemblyTechno;
        public const string g_sAssemblyCopyright = @"Copyright " + g_sAssemblyCompany + "©" + " 2013";
        /// <summary>
        /// Appends a fourth component to the same version, giving "1.0.8.18694".
        /// </summary>
        public const string g_sAssemblyFileVersion = g_sAssemblyVersion + @".18694";
    }
}
