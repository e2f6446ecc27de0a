// Stands in for CefSharp's start-up API (Cef, CefRuntime, CefSettings): records the settings and the
// initialised state; there is no Chromium runtime to load.
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>Browser-wide settings, given once to Cef.Initialize.</summary>
    public class CefSettings
    {
        public bool PersistSessionCookies { get; set; }
        public bool PersistUserPreferences { get; set; }
        public string AcceptLanguageList { get; set; }
        public string Locale { get; set; } = "en-US";
        public string CachePath { get; set; }
        public string LogFile { get; set; }
        public LogSeverity LogSeverity { get; set; }

        /// <summary>Chromium command-line switches and their values.</summary>
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();

        /// <summary>Turns GPU use off through the command-line switches.</summary>
        public void DisableGpuAcceleration()
        {
            CefCommandLineArgs["disable-gpu"] = "1";
            CefCommandLineArgs["disable-gpu-compositing"] = "1";
        }
    }

    public static class Cef
    {
        public static string CefSharpVersion => "stand-in";
        public static string CefVersion => "none";
        public static string ChromiumVersion => "none";
        public static string CefCommitHash => "none";

        public static bool IsInitialized { get; private set; }

        internal static CefSettings Settings { get; private set; }

        /// <summary>Keeps the settings and marks the browser layer as started; false if it already was.</summary>
        public static bool Initialize(CefSettings settings, bool performDependencyCheck = true, IBrowserProcessHandler browserProcessHandler = null)
        {
            if (IsInitialized)
                return false;
            Settings = settings;
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }

    /// <summary>Loading of the native runtime; nothing native exists for this stand-in.</summary>
    public static class CefRuntime
    {
        public static void SubscribeAnyCpuAssemblyResolver(string basePath = null)
        {
        }

        public static void LoadCefSharpCoreRuntimeAnyCpu()
        {
        }
    }
}
