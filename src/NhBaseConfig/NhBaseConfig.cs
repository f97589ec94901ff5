/*
 * Static helpers for a WPF application: a single-instance check, the per-user data folder path,
 * and localization. A single-instance check that finds another window brings it forward and shuts
 * this application down. Localization runs SetLanguageResourceDictionary, then GetLocXAML, then
 * GetLanguageStringComponent to build a relative XAML path for a language. LoadResources then
 * merges that dictionary into Application.Current.Resources. The check and the loaders call into
 * Application.Current, so an application object must already exist.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Threading;
using System.Diagnostics;
using IxleRen;
using System.Linq;

namespace NhBaseConfig
{
    public static class NhBaseConfig
    {
        private static Mutex singleInstanceMutex = new Mutex(true, "Single" + System.Reflection.Assembly.GetExecutingAssembly().FullName);

        #region Utils
        /// <summary>
        /// Looks for processes with this process's name that own a main window, restores the first
        /// one found and asks this application to shut down. The current process has the same name,
        /// so once its own main window exists it matches itself.
        /// </summary>
        public static void CheckSingleInstance()
        {
            Process[] otherProcesses = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            IEnumerable<Process> processes = otherProcesses.Where(p => p.MainWindowHandle != IntPtr.Zero);
            foreach (var process in processes)
            {
                Win32API.ShowWindow(process.MainWindowHandle, Win32API.SW_SHOWNORMAL);
                // The break means at most one window is restored and Shutdown is requested once,
                // however many matches exist.
                Application.Current.Shutdown();
                break;
            } 
        }

        public static string GetUserFolder()
        {
            // Returns the local application data folder followed by the product and version joined
            // with no separator. For a product "abc" this gives "<LocalApplicationData>\abc1.0.8".
            // No directory is created here.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return appData + @"\" + ProductAssembliesInfos.g_sAssemblyProduct + ProductAssembliesInfos.g_sAssemblyVersion;
        }

        public static void ComExceptionLoger(string exp)
        {
            Trace.WriteLine(exp);
        }
        #endregion

        #region Localization
        /// <summary>
        /// Builds a pack URI pointing at a XAML file compiled into the named assembly and merges it
        /// into the application resources. A failed load is swallowed and leaves resources
        /// unchanged. The Uri is built before the try, so a malformed name still throws.
        /// </summary>
        public static void LoadResources(string assemblyName, string xamlResourceFile)
        {
            ResourceDictionary xamlRes = new ResourceDictionary();
            string partialPath = "pack://application:,,,/" + assemblyName + ";component/" + xamlResourceFile;
            Uri fullPath = new Uri(partialPath);

            try
            {
                xamlRes.Source = fullPath;
                // In WPF, merged dictionaries added later win on duplicate keys, so each call
                // overrides earlier strings. Nothing is removed, so every language switch adds one
                // more dictionary.
                Application.Current.Resources.MergedDictionaries.Add(xamlRes);
            }
            catch
            {
            }
        }

        public static void SetLanguageResourceDictionary(ELanguage eLang)
        {
            // Uses the entry assembly's short name, so the localization XAML must be compiled into
            // the executable rather than into this library.
            AssemblyName assemblyName = new AssemblyName(System.Reflection.Assembly.GetEntryAssembly().FullName);

            String strLocXAML = GetLocXAML(eLang);
            LoadResources(assemblyName.Name, strLocXAML);
        }

        #region Private
        private static string GetLanguageStringComponent(ELanguage eLang)
        {
            // English is the result for kLang_en and for any value not listed below, including
            // undefined numbers cast from the registry.
            string strRes = "en-US";

            switch (eLang)
            {
                case ELanguage.kLang_fr: strRes = "fr-FR";
                    break;

                case ELanguage.kLang_de: strRes = "de-DE";
                    break;

                case ELanguage.kLang_zhS: strRes = "zh-CN";
                    break;

                case ELanguage.kLang_zhT: strRes = "zh-TW";
                    break;

                case ELanguage.kLang_it: strRes = "it-IT";
                    break;

                case ELanguage.kLang_ja: strRes = "ja-JP";
                    break;

                case ELanguage.kLang_ko: strRes = "ko-KR";
                    break;

                case ELanguage.kLang_ru: strRes = "ru-RU";
                    break;

                case ELanguage.kLang_da: strRes = "da-DK";
                    break;

                case ELanguage.kLang_nl: strRes = "nl-NL";
                    break;

                case ELanguage.kLang_hu: strRes = "hu-HU";
                    break;

                case ELanguage.kLang_pl: strRes = "pl-PL";
                    break;

                case ELanguage.kLang_pt: strRes = "pt-PT";
                    break;

                case ELanguage.kLang_ro: strRes = "ro-RO";
                    break;

                case ELanguage.kLang_sl: strRes = "sl-SL";
                    break;

                case ELanguage.kLang_es: strRes = "es-ES";
                    break;

                case ELanguage.kLang_sv: strRes = "sv-SE";
                    break;

                case ELanguage.kLang_tr: strRes = "tr-TR";
                    break;

                case ELanguage.kLang_uk: strRes = "uk-UA";
                    break;
            }

            return strRes;
        }

        private static string GetLocXAML(ELanguage eLang)
        {
            string comp = NhBaseConfig.GetLanguageStringComponent(eLang);
            // Relative resource path: kLang_de gives Localization\Localization.de-DE.xaml, and
            // kLang_en gives Localization\Localization.en-US.xaml.
            string LocXAMLPath = @"Localization\Localization." + comp + ".xaml";

            return LocXAMLPath;
        }
        #endregion

        #endregion
    }
}
