/*
 * Holds constants describing one physical audio device, a filter name prefix, a property key and
 * the jack-sensing API to use. The combined HDA string repeats the separate TYPE, FUNC, VID, PID,
 * SUBSYS and REV parts in one lowercase form, so a change to a part must be repeated there.
 */
using IxleRen;

namespace SolroRix
{
    public static class Device
    {
        private const string g_sPhysicalHWID_TYPE = "HDA";
        private const string g_sPhysicalHWID_FUNC = "01";
        private const string g_sPhysicalHWID_VID = "13f6";
        private const string g_sPhysicalHWID_PID = "8888";
        private const string g_sPhysicalHWID_SUBSYS = "104384d5";
        private const string g_sPhysicalHWID_REV = "1014";
        private const string g_sPhysicalHWID_HDA_TFVPSR = @"hdaudio#func_01&ven_13f6&dev_8888&subsys_104384d5&rev_1014";

        public const string g_sVADFilterNamePrefix = "asusphoebus";

        public const string g_sProductDevicePropertyKey = "425ba04f-8201-4a1c-bba8-c8ba4f76e6b3";

        /// <summary>
        /// Selects the Windows jack-sensing API from the two EJackSensAPI members.
        /// </summary>
        public const EJackSensAPI g_eJackAPI = EJackSensAPI.eJackSensWindows;
    }

    public enum EImpedanceValues
    {
        eLowImpedance = 0,
        eMediumImpedance = 10,
        eHighImpedance = 20,
    }

    public enum EJackSensAPI
    {
        eJackSensWindows = 0,
        eJackSensRealtek = 1,
    }
}
