namespace SolroRix
{
    /// <summary>
    /// Classe contenant les informations principales de l'application
    /// </summary>
    public static class ProductAssembliesInfos
    {
        /// <summary>
        /// Same constants as IxleRen.ProductAssembliesInfos; the two classes must be kept identical
        /// by hand.
        /// </summary>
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
        /// Example: "1.0.8"; it matches the version in the other info classes only as long as the
        /// parts stay equal.
        /// </summary>
        public const string g_sAssemblyVersion = g_sAssemblyVersionMajor + "." +
                                                    g_sAssemblyVersionMinor + "." +
                                                    g_sAssemblyVersionPatch;

        public const string g_sAssemblyShortVersion = g_sAssemblyVersionMajor + "." +
                                                        g_sAssemblyVersionMinor + "." +
                                                        g_sAssemblyVersionPatch;

        // cmedia version
        public const string g_sCmediaVersionWin7 = "7.0.1.35";
        /// <summary>
        /// These strings are plain constants and are not compared with any installed driver here.
        /// </summary>
        public const string g_sCmediaVersionWin8 = "8.0.1.35";
        public const string g_sCmediaVersionWin81 = "8.1.1.35";

        // don't know those infos now
        public const string g_sDSPVersion = "Unknow";
        /// <summary>
        /// Placeholder text for values not yet known, not a parsed version.
        /// </summary>
        public const string g_sFWVersion = "Unknow";

        // launcher
        public const string g_sNhUILauncherWindowClass = "NHUILAUNCHERPHOEBUS";

        // theme
        public const string g_sTheme = "ROG";

        // do we support Kernel assited Device Management
        public const bool g_bDeviceManagementSupport = true;

        // Is there is a full advanced pannel ?
        public const bool g_sAdvPannel = true;

        // Is the product have Line and Mic as Mux endpoint 
        public const bool g_bMuxLineMic = false;

        // Is the forum factor selectable ?
        public const bool g_bSelectableFormFactor = false;

        // Do we have another plugin like SonicMapper ?
        public const bool g_bSonicMapperPlugin = false;

        // Do we have another plugin like Beamforming, like SonicMapper ?
        public const bool g_bBeamFormingPlugin = true;

        // Do we have another plugin like Dolby ?
        public const bool g_bDolbyPlugin = true;

        // Is there a textured sonic mapper supported under this Device ?
        public const bool g_bTexturedSonicMapperSupport = true;

        // Is there is a Reset Button inside Sonic Mapper Conf Pannel?
        public const bool g_bShowSonicMapperHotkeysResetButton = false;

        // Is the device start with 2 bytes of 24 ?
        public const bool g_bSupport24as32 = true;

        // support 5.1 speaker config?
        public const uint g_uMask51 = (1 << 0) | // Front Left
                                            (1 << 1) | // Front Right
                                            (1 << 2) | // Front Center
                                            (1 << 3) | // Subwoofer
                                            (1 << 4) | // Rear Left
                                            (1 << 5);// Rear Right;

        /// <summary>
        /// Its content is not interpreted here.
        /// </summary>
        public const string g_strTopo = "hpout00wave";
    }
}
