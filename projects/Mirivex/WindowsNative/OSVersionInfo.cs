using System.Runtime.InteropServices;

namespace Mirivex.WindowsNative
{
    /// <summary>
    /// The Win32 OSVERSIONINFOEX structure filled by GetVersionEx; a class, so it is passed by
    /// reference. Same character set as the GetVersionEx import.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class OSVersionInfo
    {
        public int dwOSVersionInfoSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        public short wServicePackMajor;
        public short wServicePackMinor;
        public short wSuiteMask;
        public ProductType wProductType;
        public byte wReserved;
    }
}
