/*
 * Sends commands to a separate launcher process through WM_COPYDATA. Each public sender copies its
 * argument into unmanaged memory and fills a COPYDATASTRUCT. It puts an ENhLauncherCommand value
 * in dwData, the payload pointer in lpData and the byte count in cbData, then passes the structure
 * to SendCopyData. SendCopyData finds the launcher window by class name through FindNhLauncher and
 * EvalWindow and caches the handle in currentWnd. It sends synchronously, so each sender frees its
 * payload once the call returns. GetCurrentLanguage is separate: it reads a saved language from
 * the registry or falls back to the current culture.
 */
using IxleRen;
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace NhBaseConfig
{
    /// <summary>
    /// Nahimic Launcher Command
    /// </summary>
    public enum ENhLauncherCommand
    {
        /// <summary>
        /// Each value is cast to UIntPtr and sent as dwData, so the launcher tells commands apart
        /// by these numbers alone. Renumbering a member changes what a running launcher receives.
        /// </summary>
        kNhL_ResetWindowTitle               = 0,

        kNhL_Load                           = 1,
        kNhL_UpdateLocalization             = 2,

        kNhL_DisplayEnhancer                = 3,
        kNhL_DisplayAudioEnhancerState      = 4,
        kNhL_SetSMState                     = 5,
        kNhL_SetSMProcessingState           = 6,
        
        kNhL_SetGame                        = 7,

        // SonicMapper
        kNhL_SetSMOpacity                   = 8,
        kNhL_SetSMPosition                  = 9,
        kNhL_SetSMSize                      = 10,
        kNhL_SetSMNextEnhancer              = 11,
        kNhL_SetSMToggleAudioEnhancerState  = 12,
        kNhL_StartCaptureKey                = 13,
        kNhL_StopCaptureKey                 = 14,
        kNhL_SetSMHideKey                   = 15,
        kNhL_SetSMMoveKey                   = 16,
        kNhL_SetSMOpacityPlusKey            = 17,
        kNhL_SetSMOpacityMinusKey           = 18,
        kNhL_SetSMSizePlusKey               = 19,
        kNhL_SetSMSizeMinusKey              = 20,
        kNhL_SetSMSwitchOverlayPosKey       = 21,
        kNhL_SetSMAdjustOverlaySizeKey      = 22,
        kNhL_SetSMSwitchEnhancerKey         = 23,
        kNhL_SetSMActivateAudiodFilteringKey  = 24,

        kNhL_SetBarModel                    = 25,
        kNhL_SetBarOpacity                  = 26,
        kNhL_SetBarColor                    = 27,
        kNhL_OpenSMConfig                   = 28,

        kNhL_JackPlugged                    = 29,
        kNhL_JackUnplugged                  = 30,
    };

    /// <summary>
    /// Nahimic Enhancers
    /// </summary>
    public enum EEnhancer
    {
        /// <summary>
        /// DisplayEnhancer sends these values as a 4-byte uint. kEnh_NumEnhancers equals the count
        /// of the ten values before it.
        /// </summary>
        kEnh_FullRange = 0,
        kEnh_LowRange = 1,
        kEnh_MidRange = 2,
        kEnh_HighRange = 3,
        kEnh_Pathfinder = 4,
        kEnh_Sentinel = 5,
        kEnh_Gun = 6,
        kEnh_Bomb = 7,
        kEnh_Voice = 8,
        kEnh_AllThreats = 9,
        kEnh_NumEnhancers = 10,
    };

    /// <summary>
    /// Supported Language enumaration
    /// </summary>
    public enum ELanguage
    {
        /// <summary>
        /// Values step by 100. GetCurrentLanguage casts the registry integer straight to this type.
        /// kLang_Num (20) equals the number of languages listed but lies outside their numeric
        /// range.
        /// </summary>
        kLang_en = 1000,
        kLang_fr = 1100,
        kLang_de = 1200,
        kLang_zhS = 1300, //chinese simple
        kLang_zhT = 1400, //chinese traditional
        kLang_it = 1500,
        kLang_ja = 1600,
        kLang_ko = 1700,
        kLang_ru = 1800,
        kLang_da = 1900,
        kLang_nl = 2000,
        kLang_hu = 2100,
        kLang_pl = 2200,
        kLang_pt = 2300,
        kLang_ro = 2400,
        kLang_sl = 2500,
        kLang_es = 2600,
        kLang_sv = 2700,
        kLang_tr = 2800,
        kLang_uk = 2900,
        kLang_Num = 20,
    };

    public class NhLauncher
    {
        #region LowLevelHelpers
        /// <summary>
        /// Cached handle of the launcher window; it is looked up again while it is zero or no longer
        /// names a window of the launcher's class, as after the launcher closed or restarted.
        /// </summary>
        private static IntPtr currentWnd = IntPtr.Zero;

        /// <summary>
        /// Clears the cached handle, then enumerates top-level windows and lets EvalWindow store
        /// the first match. If no window has the launcher class, currentWnd stays zero, so the next
        /// SendCopyData searches again.
        /// </summary>
        private static void FindNhLauncher()
        {
            currentWnd = IntPtr.Zero;
            // The delegate stays in a local for the whole synchronous EnumWindows call, so it is
            // still reachable while native code calls back into it.
            Win32API.EnumWindowsProc ewp = new Win32API.EnumWindowsProc(EvalWindow);
            Win32API.EnumWindows(ewp, IntPtr.Zero);
        }

        /// <summary>
        /// Serves both as the EnumWindows callback and as the validity check for the cached handle.
        /// Returning false stops enumeration after a match and tells SendCopyData the cached handle
        /// is still good. Returning true means keep searching, or search again.
        /// </summary>
        private static bool EvalWindow(IntPtr hWnd, IntPtr lParam)
        {
            // FIND Nahimic Launcher
            string nhLWindowClass = "NHUILAUNCHER" + ProductAssembliesInfos.g_sAssemblyProduct;
            // The class looked for is "NHUILAUNCHER" followed by g_sAssemblyProduct, compared by
            // exact, case-sensitive string equality.
            string CurrentClassName = Win32API.GetWindowClass(hWnd);
            if (CurrentClassName == nhLWindowClass)
            {
                currentWnd = hWnd;
                return false;
            }

            return true;
        }
        #endregion

        #region Direct API
        public static void DisplayEnhancer(EEnhancer eEnhancer)
        {
            // Send a command to NhLauncher to Notify a new Enhancer Selection
            IntPtr ptr = Win32API.IntPtrAlloc<uint>((uint)eEnhancer);

            // The enhancer travels as its numeric value in 4 bytes; for example, kEnh_Gun arrives
            // as 6.
            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_DisplayEnhancer;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(uint));
            SendCopyData(cds);

            // Freed only after SendCopyData returns. SendMessage does not return until the
            // launcher has handled WM_COPYDATA, so the buffer is no longer needed by then.
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void DisplayAudioEnhancerState(bool bState)
        {
            // Send a command to NhLauncher to Notify a new Audio Enhancer State
            uint myState = bState ? 1u : 0;
            // true is sent as 1 and false as 0, in a 4-byte value.
            IntPtr ptr = Win32API.IntPtrAlloc<uint>(myState);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_DisplayAudioEnhancerState;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(UInt32));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }


        // SonicMapper
        public static void SetOpacity(double opacity)
        {
            // Send a command to NhLauncher to update SM opacity
            IntPtr ptr = Win32API.IntPtrAlloc<float>((float)opacity);

            // The double was narrowed to float, so the launcher gets 4 bytes. For example, 0.75
            // arrives as 0.75f, and values needing more precision are rounded.
            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMOpacity;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(float));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void SetPosition(Point position)
        {
            // Send a command to NhLauncher to update SM POSITION
            float[] floats = new float[2];
            // The payload is two consecutive floats, X then Y. Point(120.5, 40) gives {120.5f,
            // 40f} and cbData of 2 × 4 = 8 bytes.
            floats[0] = (float)position.X; floats[1] = (float)position.Y;

            // An array needs a block sized by its length, here floats.Length × 4 bytes, filled by
            // Marshal.Copy.
            IntPtr ptr = Marshal.AllocHGlobal(floats.Length * Marshal.SizeOf(typeof(float)));
            Marshal.Copy(floats, 0, ptr, floats.Length);


            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMPosition;
            cds.lpData = ptr;
            cds.cbData = floats.Length * Marshal.SizeOf(typeof(float));

            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Unlike SetOpacity, the caller already passes a float, so the value goes out without
        /// narrowing.
        /// </summary>
        public static void SetSize(float size)
        {
            // Send a command to NhLauncher to Update SM Size
            IntPtr ptr = Win32API.IntPtrAlloc<float>(size);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMSize;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(float));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void StartCaptureKey()
        {
            // Send a command to NhLauncher to Start to Capture KeyBoard
            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_StartCaptureKey;
            // Commands without arguments send only dwData, with a zero lpData and a cbData of 0,
            // so nothing is allocated or freed.
            cds.lpData = IntPtr.Zero;
            cds.cbData = 0;

            SendCopyData(cds);
        }

        public static void StopCaptureKey()
        {
            // Send a command to NhLauncher to Stop to Capture KeyBoard
            Win32API.COPYDATASTRUCT cds;

            // Same empty payload as StartCaptureKey; only the command id differs.
            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_StopCaptureKey;
            cds.lpData = IntPtr.Zero;
            cds.cbData = 0;

            SendCopyData(cds);
        }

        /// <summary>
        /// Sends the key combination as packed 32-bit ints in the caller's order. For example, {1,
        /// 2, 3} gives cbData of 3 × 4 = 12 bytes. A null array throws at Key.Length before
        /// anything is allocated.
        /// </summary>
        public static void SetHideKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM HIDE KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMHideKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Same payload layout as SetHideKey. Only the command id in dwData differs, so the
        /// launcher distinguishes the keys by command, not by content.
        /// </summary>
        public static void SetMoveKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM MOVE KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMMoveKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// The opacity plus and minus keys are separate commands, each carrying its own int array.
        /// </summary>
        public static void SetOpacityPlusKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM OPACITY PLUS KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMOpacityPlusKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Counterpart of SetOpacityPlusKey under kNhL_SetSMOpacityMinusKey (18).
        /// </summary>
        public static void SetOpacityMinusKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM OPACITY MINUS KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMOpacityMinusKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Size keys follow the opacity keys' pattern: one command per direction, an int array as
        /// payload, freed after the synchronous send.
        /// </summary>
        public static void SetSizePlusKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM SIZE PLUS KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMSizePlusKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void SetSizeMinusKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM SIZE MINUS KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMSizeMinusKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// The array length is not checked here. cbData reports exactly Length × 4 bytes for
        /// whatever count the caller passes.
        /// </summary>
        public static void SetSwitchOverlayPosKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM SWITCH OVERLAY POSITION KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMSwitchOverlayPosKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void SetAdjustOverlaySizeKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM ADJUST OVERLAY SIZE KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMAdjustOverlaySizeKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void SetSwitchEnhancerKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM SWITCH ENHANCER KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMSwitchEnhancerKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Sends command id 24, the last hotkey command in ENhLauncherCommand, with an int array as
        /// payload.
        /// </summary>
        public static void SetActivateAudiodFilteringKey(int[] Key)
        {
            // Send a command to NhLauncher to update SM ACTIVATE AUDIO FILTERING KEY
            IntPtr ptr = Marshal.AllocHGlobal(Key.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(Key, 0, ptr, Key.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMActivateAudiodFilteringKey;
            cds.lpData = ptr;
            cds.cbData = Key.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);
            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Sends the model as a raw 4-byte uint; no range check is made here.
        /// </summary>
        public static void SetBarModel(uint Model)
        {
            IntPtr ptr = Win32API.IntPtrAlloc<uint>(Model);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetBarModel;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(uint));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Same float narrowing as SetOpacity, but under the bar opacity command id (26).
        /// </summary>
        public static void SetBarOpacity(double opacity)
        {
            IntPtr ptr = Win32API.IntPtrAlloc<float>((float)opacity);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetBarOpacity;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(float));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Sends one int per array element in array order; {255, 128, 0} gives cbData of 12 bytes.
        /// </summary>
        public static void SetBarColor(int[] RGBColor)
        {
            IntPtr ptr = Marshal.AllocHGlobal(RGBColor.Length * Marshal.SizeOf(typeof(int)));
            Marshal.Copy(RGBColor, 0, ptr, RGBColor.Length);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetBarColor;
            cds.lpData = ptr;
            cds.cbData = RGBColor.Length * Marshal.SizeOf(typeof(int));

            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }

        public static void SendLoaded()
        {
            // Send a command to NhLauncher to Notify a full application launch
            Win32API.COPYDATASTRUCT cds;

            // Carries only command id 1 with an empty payload.
            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_Load;
            cds.lpData = IntPtr.Zero;
            cds.cbData = 0;

            SendCopyData(cds);
        }

        public static void OpenSonicMapperConfig()
        {
            Win32API.COPYDATASTRUCT cds;

            // Another payload-free command; only id 28 reaches the launcher.
            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_OpenSMConfig;
            cds.lpData = IntPtr.Zero;
            cds.cbData = 0;

            SendCopyData(cds);
        }

        /// <summary>
        /// Resolves the language in two steps. A saved preference in the current user's registry
        /// wins; otherwise the current culture name is matched exactly, defaulting to English.
        /// </summary>
        public static ELanguage GetCurrentLanguage()
        {
            ELanguage eBaseLang = ELanguage.kLang_en;

            try
            {
                // The key path is built from the company, product and version constants. A
                // different g_sAssemblyVersion therefore reads a different key, and preferences
                // saved under the old one are not found.
                Microsoft.Win32.RegistryKey rkeyPreferences = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + ProductAssembliesInfos.g_sAssemblyCompany + @"\" + ProductAssembliesInfos.g_sAssemblyProduct + @"\" + ProductAssembliesInfos.g_sAssemblyVersion);

                // Checks only that the key holds some value, not that "lang" exists. A missing
                // "lang" makes GetValue return null and the cast throw, which the empty catch
                // turns into the culture fallback.
                if (((null != rkeyPreferences)) && (0 < rkeyPreferences.ValueCount))
                {
                    // The stored integer is cast without checking that it is a defined member. For
                    // example, 1200 becomes kLang_de, while an undefined number passes through and
                    // later maps to en-US in NhBaseConfig.
                    return (ELanguage)(int)rkeyPreferences.GetValue("lang");
                }
            }
            catch
            {
            }

            // Only exact culture names match: fr-FR gives kLang_fr, but fr-CA, plain fr and en-US
            // all keep kLang_en.
            string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;            
            switch (cultureName)
            {
                case "fr-FR":
                    eBaseLang = ELanguage.kLang_fr;
                    break;

                case "de-DE":
                    eBaseLang = ELanguage.kLang_de;
                    break;

                case "zh-CN":
                    eBaseLang = ELanguage.kLang_zhS;
                    break;

                case "zh-TW":
                    eBaseLang = ELanguage.kLang_zhT;
                    break;

                case "it-IT":
                    eBaseLang = ELanguage.kLang_it;
                    break;

                case "ja-JP":
                    eBaseLang = ELanguage.kLang_ja;
                    break;

                case "ko-KR":
                    eBaseLang = ELanguage.kLang_ko;
                    break;

                case "ru-RU":
                    eBaseLang = ELanguage.kLang_ru;
                    break;

                case "da-DK":
                    eBaseLang = ELanguage.kLang_da;
                    break;

                case "nl-NL":
                    eBaseLang = ELanguage.kLang_nl;
                    break;

                case "hu-HU":
                    eBaseLang = ELanguage.kLang_hu;
                    break;

                case "pl-PL":
                    eBaseLang = ELanguage.kLang_pl;
                    break;

                case "pt-PT":
                    eBaseLang = ELanguage.kLang_pt;
                    break;

                case "ro-RO":
                    eBaseLang = ELanguage.kLang_ro;
                    break;

                case "sl-SI":
                    eBaseLang = ELanguage.kLang_sl;
                    break;

                case "es-ES":
                    eBaseLang = ELanguage.kLang_es;
                    break;
                
                case "sv-SE":
                    eBaseLang = ELanguage.kLang_sv;
                    break;
               
                case "tr-TR":
                    eBaseLang = ELanguage.kLang_tr;
                    break;
            
                case "uk-UA":
                    eBaseLang = ELanguage.kLang_uk;
                    break;
            }

            return eBaseLang;
        }

        private static void SendCopyData(Win32API.COPYDATASTRUCT cds)
        {
            // Looks the launcher up again when no handle is cached, or when EvalWindow returns
            // true for the cached handle. True means that window no longer has the launcher's
            // class, as after the launcher closed or restarted.
            if ((IntPtr.Zero == currentWnd) || EvalWindow(currentWnd, IntPtr.Zero))
            {
                FindNhLauncher();
            }

            // send it.
            IntPtr pointer = Win32API.IntPtrAlloc(cds);
            // The structure must sit in unmanaged memory because lParam carries only its address.
            // For WM_COPYDATA, the system copies the block lpData points to into the receiving
            // process.
            Marshal.StructureToPtr(cds, pointer, false);

            // SendMessage waits for the launcher's window procedure, which is what lets this block
            // and the caller's payload be freed right afterward.
            Win32API.SendMessage(currentWnd, Win32API.WM_COPYDATA, IntPtr.Zero, pointer);
            Win32API.IntPtrFree(pointer);
            pointer = IntPtr.Zero;
        }

        private static void PostCopyData(Win32API.COPYDATASTRUCT cds)
        {
            if ((IntPtr.Zero == currentWnd) || EvalWindow(currentWnd, IntPtr.Zero))
            {
                FindNhLauncher();
            }

            // send it.
            IntPtr pointer = Win32API.IntPtrAlloc(cds);
            Marshal.StructureToPtr(cds, pointer, false);

            Win32API.PostMessage(currentWnd, Win32API.WM_COPYDATA, IntPtr.Zero, pointer);
            Win32API.IntPtrFree(pointer);
            pointer = IntPtr.Zero;
        }

        public static void HandleNhLauncherCommand(Win32API.COPYDATASTRUCT cds)
        {
            switch (cds.dwData)
            {
                default:
                    break;
            }
        }
        #endregion

        #region Nahimic APOGVSettings Pannel APIs

        /// <summary>
        /// Sends the enable flag as 1 or 0 in a 4-byte value under kNhL_SetSMState (5).
        /// </summary>
        public static void SetSonicMapperState(Boolean isEnabled)
        {
            // Send a command to NhLauncher to update sonic Mapper
            int state = isEnabled ? 1 : 0;
            IntPtr ptr = Win32API.IntPtrAlloc<uint>((uint)state);

            Win32API.COPYDATASTRUCT cds;

            cds.dwData = (UIntPtr)ENhLauncherCommand.kNhL_SetSMState;
            cds.lpData = ptr;
            cds.cbData = Marshal.SizeOf(typeof(UInt32));
            SendCopyData(cds);

            Win32API.IntPtrFree(ptr);
            ptr = IntPtr.Zero;
        }
        #endregion
    }
}
