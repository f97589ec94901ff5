using System;
using System.Windows;
using NhBaseConfig;

namespace Example
{
    /// <summary>
    /// The library's example: prints the current language and the user folder, then sends the
    /// launcher a few commands.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Language: " + NhLauncher.GetCurrentLanguage());
            Console.WriteLine("User folder: " + global::NhBaseConfig.NhBaseConfig.GetUserFolder());

            NhLauncher.SendLoaded();
            NhLauncher.DisplayEnhancer(EEnhancer.kEnh_Voice);
            NhLauncher.SetSonicMapperState(true);
            NhLauncher.SetPosition(new Point(10, 20));
            NhLauncher.SetHideKey(new int[] { 17, 72 });
            NhLauncher.SetBarColor(new int[] { 255, 128, 0 });
            Console.WriteLine("Sent 6 commands to the launcher.");
        }
    }
}
