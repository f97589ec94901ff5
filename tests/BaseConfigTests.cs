/*
 * Checks the configuration library against process state: language choice from the thread culture
 * and a per-user registry value, the user folder path, trace output of COM error logging, and the
 * native free helper's zero check. The language tests all go through one helper. It sets both
 * inputs, reads the language, then restores the culture and removes the key, so each test starts
 * from the same state.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using IxleRen;
using Microsoft.Win32;
using NhBaseConfig;
using Xunit;

namespace NhBaseConfig.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Registry path built from the product assembly constants. The helper creates it only when
        /// a lang value is given and deletes the whole tree after every call.
        /// </summary>
        private const string kPreferencesKey = @"SOFTWARE\" + ProductAssembliesInfos.g_sAssemblyCompany + @"\" + ProductAssembliesInfos.g_sAssemblyProduct + @"\" + ProductAssembliesInfos.g_sAssemblyVersion;

        /// <summary>
        /// Returns the language reported while cultureName is the thread culture and, when lang is
        /// not null, while the key holds lang under the name "lang". A null lang leaves the key
        /// unwritten, so only the culture can decide.
        /// </summary>
        private static ELanguage GetLanguage(string cultureName, object lang)
        {
            CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
                if (lang != null)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(kPreferencesKey))
                    {
                        key.SetValue("lang", lang);
                    }
                }
                return NhLauncher.GetCurrentLanguage();
            }
            finally
            {
                // Restoring the culture and deleting the key in finally keeps one call from
                // leaking into the next, even when GetCurrentLanguage throws. The false argument
                // keeps the delete from throwing when the key was never created.
                Thread.CurrentThread.CurrentCulture = previousCulture;
                Registry.CurrentUser.DeleteSubKeyTree(kPreferencesKey, false);
            }
        }

        [Fact]
        public void RegistryLangWinsOverCulture()
        {
            Assert.Equal(ELanguage.kLang_fr, GetLanguage("de-DE", (int)ELanguage.kLang_fr));
        }

        [Fact]
        public void WithoutKeyTheCultureDecides()
        {
            Assert.Equal(ELanguage.kLang_de, GetLanguage("de-DE", null));
            Assert.Equal(ELanguage.kLang_en, GetLanguage("en-GB", null));
        }

        /// <summary>
        /// The value is stored as a string rather than as an int, so it must not be taken as a
        /// language; the de-DE culture then decides.
        /// </summary>
        [Fact]
        public void LangThatIsNoIntFallsBackToCulture()
        {
            Assert.Equal(ELanguage.kLang_de, GetLanguage("de-DE", "fr"));
        }
    }

    public class BaseConfigTests
    {
        /// <summary>
        /// Collects everything written through Trace into one buffer, from both Write and
        /// WriteLine, so the test can search it afterwards.
        /// </summary>
        private class RecordingListener : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();
            public override void Write(string message) { Text.Append(message); }
            public override void WriteLine(string message) { Text.AppendLine(message); }
        }

        [Fact]
        public void UserFolderIsLocalAppDataWithProductAndVersion()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The expected path is the local application data folder, a backslash and a fixed
            // product-and-version name with no separator between name and version.
            Assert.Equal(appData + @"\asusphoebus1.0.8", global::NhBaseConfig.NhBaseConfig.GetUserFolder());
        }

        [Fact]
        public void ComExceptionLogerWritesToTraceListeners()
        {
            RecordingListener listener = new RecordingListener();
            // Trace.Listeners is global, so the listener is removed in finally and a throwing call
            // cannot leave it attached for later tests.
            Trace.Listeners.Add(listener);
            try
            {
                global::NhBaseConfig.NhBaseConfig.ComExceptionLoger("COM failure 0x80004005");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("COM failure 0x80004005", listener.Text.ToString());
        }

        [Fact]
        public void IntPtrFreeOfZeroThrows()
        {
            // Assert.Throws demands exactly System.Exception, not a subclass, so a more specific
            // exception type fails this test.
            Assert.Throws<Exception>(() => Win32API.IntPtrFree(IntPtr.Zero));
        }
    }
}
