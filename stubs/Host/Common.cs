// Stand-in for the host program's Automation.Common library: logging, the routines the plug-in
// calls, the host's hidden string block (not shipped, so it gives empty strings) and its flags.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Automation.Common
{
    public static class Log
    {
        public enum Modules { HPQCIntegration, HPQCViewer, Services, MSAccessIntegration }

        public enum LogTypes { Error, Exception }

        public static void Write(Modules module, LogTypes type, string message, string detail, Exception ex)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3} {4} {5}", DateTime.Now, module, type, message, detail, ex == null ? "" : ex.Message);
        }
    }

    public static class Routines
    {
        public static string GetProductTitle()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            object[] product = entry == null ? new object[0] : entry.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            return product.Length == 0 ? "" : ((AssemblyProductAttribute)product[0]).Product;
        }

        /// <summary>The image file at that path under the application's folder, else a blank 16x16 placeholder.</summary>
        public static Image GetImage(string name)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name.Replace('\\', Path.DirectorySeparatorChar));
            return File.Exists(path) ? (Image)new Bitmap(path) : new Bitmap(16, 16);
        }

        public static Icon GetWindowIcon()
        {
            return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
        }

        public static string ConvertToShortPath(string path)
        {
            return path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        /// <summary>No help system here: the topic asked for is logged.</summary>
        public static void ShowHelp(int topic, bool index)
        {
            Console.Error.WriteLine("Help topic {0} asked for; no help system here.", topic);
        }
    }

    public static class AutomationDataBlockResources
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }

    public static class AAData
    {
        public static bool IsTestMatrix;
    }
}
