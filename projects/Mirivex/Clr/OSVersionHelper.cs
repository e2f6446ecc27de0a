using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// Windows releases in release order; Unknown for anything else (e.g. not Windows).
    /// </summary>
    public enum OSVersion
    {
        Unknown,
        WinXP,
        WinVista,
        Win7,
        Win8,
        Win81,
        Win10
    }

    public static class OSVersionHelper
    {
        /// <summary>
        /// The Windows release this process runs on, from its NT version number.
        /// </summary>
        public static OSVersion GetOsVersion()
        {
            var os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
                return OSVersion.Unknown;

            var v = os.Version;
            if (v.Major >= 10) return OSVersion.Win10;
            if (v.Major == 6)
            {
                switch (v.Minor)
                {
                    case 0: return OSVersion.WinVista;
                    case 1: return OSVersion.Win7;
                    case 2: return OSVersion.Win8;
                    default: return OSVersion.Win81;
                }
            }
            return v.Major == 5 ? OSVersion.WinXP : OSVersion.Unknown;
        }

        /// <summary>
        /// True when version is a later release than other.
        /// </summary>
        public static bool IsHigherThan(OSVersion version, OSVersion other)
        {
            return version > other;
        }
    }
}
