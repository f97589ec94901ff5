/*
 * Verifies what the launcher helpers send by watching files in a temporary folder named by
 * USER32_WINDOWS. Each file serves as a window: its first line holds its class, and what it
 * receives appears as appended lines. A class fixture creates the folder once for all tests here.
 * Each test compares only the lines added during its own calls, so earlier sends do not matter.
 * Each received line reads as a command number, a payload length in bytes, then the payload bytes
 * in lowercase hex, little-endian.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using NhBaseConfig;
using Xunit;

namespace NhBaseConfig.Tests
{
    /// <summary>
    /// Opens, in a temporary USER32_WINDOWS folder, the launcher's window and a window of another
    /// class, for the user32 stand-in.
    /// </summary>
    public class WindowsFixture : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each fixture its own folder, so repeated or parallel runs do
        /// not share window files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "user32-" + Guid.NewGuid().ToString("N"));
        public string LauncherWindow { get { return Path.Combine(Folder, "100"); } }
        public string OtherWindow { get { return Path.Combine(Folder, "7"); } }

        public WindowsFixture()
        {
            Directory.CreateDirectory(Folder);
            // This class line is close to the launcher's but not equal to it, so the last test
            // checks that only the exact launcher class receives commands.
            File.WriteAllText(OtherWindow, "NHUILAUNCHERPHOEBUS\n");
            File.WriteAllText(LauncherWindow, "NHUILAUNCHERasusphoebus\n");
            // The variable is process-wide, so every send in this process uses this folder while
            // the fixture lives.
            Environment.SetEnvironmentVariable("USER32_WINDOWS", Folder);
        }

        public void Dispose()
        {
            // The recursive delete removes both window files along with the folder.
            Directory.Delete(Folder, true);
        }
    }

    public class LauncherTests : IClassFixture<WindowsFixture>
    {
        private readonly WindowsFixture m_windows;

        public LauncherTests(WindowsFixture windows)
        {
            m_windows = windows;
        }

        /// <summary>
        /// The lines that the launcher's window received while send ran.
        /// </summary>
        private string[] Received(Action send)
        {
            // Counting lines first lets the result hold only what send appended. For example, a
            // file with its class line and two earlier commands gives before = 3, and Skip(3)
            // drops those lines.
            int before = File.ReadAllLines(m_windows.LauncherWindow).Length;
            send();
            return File.ReadAllLines(m_windows.LauncherWindow).Skip(before).ToArray();
        }

        [Fact]
        public void LoadSendsCommandWithoutPayload()
        {
            Assert.Equal(new[] { "1 0" }, Received(NhLauncher.SendLoaded));
        }

        [Fact]
        public void EnhancerDisplaySendsItsValue()
        {
            // Each call sends a 4-byte int: kEnh_AllThreats gives 09 00 00 00 and true gives 01 00
            // 00 00.
            Assert.Equal(new[] { "3 4 09 00 00 00", "4 4 01 00 00 00" }, Received(() =>
            {
                NhLauncher.DisplayEnhancer(EEnhancer.kEnh_AllThreats);
                NhLauncher.DisplayAudioEnhancerState(true);
            }));
        }

        [Fact]
        public void SonicMapperOverlayCommands()
        {
            // Opacity and size go out as 4-byte floats: 0.5 as 00 00 00 3f and 1.5 as 00 00 c0 3f.
            // The point is sent as two floats in 8 bytes, 10 and then 20, and command 28 carries
            // no payload.
            Assert.Equal(new[] { "5 4 00 00 00 00", "8 4 00 00 00 3f", "9 8 00 00 20 41 00 00 a0 41", "10 4 00 00 c0 3f", "28 0" }, Received(() =>
            {
                NhLauncher.SetSonicMapperState(false);
                NhLauncher.SetOpacity(0.5);
                NhLauncher.SetPosition(new Point(10, 20));
                NhLauncher.SetSize(1.5f);
                NhLauncher.OpenSonicMapperConfig();
            }));
        }

        [Fact]
        public void HotkeysSendEveryIntOfTheKey()
        {
            // The key array is sent whole at 4 bytes per int. Three ints make a 12-byte payload,
            // with 17, 16 and 65 written as 11, 10 and 41.
            Assert.Equal(new[] { "13 0", "24 12 11 00 00 00 10 00 00 00 41 00 00 00", "14 0" }, Received(() =>
            {
                NhLauncher.StartCaptureKey();
                NhLauncher.SetActivateAudiodFilteringKey(new[] { 17, 16, 65 });
                NhLauncher.StopCaptureKey();
            }));
        }

        [Fact]
        public void BarCommands()
        {
            // 0.8 is sent as the nearest float, cd cc 4c 3f, and the three colour ints fill 12
            // bytes.
            Assert.Equal(new[] { "25 4 02 00 00 00", "26 4 cd cc 4c 3f", "27 12 ff 00 00 00 80 00 00 00 00 00 00 00" }, Received(() =>
            {
                NhLauncher.SetBarModel(2);
                NhLauncher.SetBarOpacity(0.8);
                NhLauncher.SetBarColor(new[] { 255, 128, 0 });
            }));
        }

        [Fact]
        public void WindowOfAnotherClassReceivesNothing()
        {
            // After a send, the other window's file must still hold only its class line.
            NhLauncher.SendLoaded();
            Assert.Equal(new[] { "NHUILAUNCHERPHOEBUS" }, File.ReadAllLines(m_windows.OtherWindow));
        }
    }
}
