/*
 * Declares the shell32 and kernel32 entry points used to select a file in Explorer and to query
 * the OS version.
 */
using System;
using System.Runtime.InteropServices;
using static System.Runtime.InteropServices.CharSet;

namespace Mirivex.WindowsNative
{
    public static class WindowsNativeMethods
    {
        /// <summary>
        /// Releases an ID list created by ILCreateFromPathW.
        /// </summary>
        [DllImport("shell32.dll", CharSet=Unicode, ExactSpelling=true)]
        public static extern void ILFree(IntPtr pidlList);

        [DllImport("shell32.dll", CharSet=Unicode, ExactSpelling=true)]
        public static extern IntPtr ILCreateFromPathW(string pszPath);

        /// <summary>
        /// With one absolute ID list and zero children, the shell opens the item's parent folder
        /// with the item selected and returns an HRESULT.
        /// </summary>
        [DllImport("shell32.dll", CharSet=Unicode, ExactSpelling = true)]
        public static extern int SHOpenFolderAndSelectItems(
            IntPtr pidlList,
            uint cild,
            IntPtr children,
            uint dwFlags);

        [DllImport("kernel32.dll", CharSet=Auto, SetLastError=true)]
        public static extern bool GetVersionEx([In, Out] OSVersionInfo info);
    }
}
