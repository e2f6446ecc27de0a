namespace Mirivex.Controls.Utility.Win32API
{
    #region using

    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Contains information about the placement of a window on the screen.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        /// <summary>
        /// The length of the structure, in bytes. Before calling the GetWindowPlacement or SetWindowPlacement functions, set this member to sizeof(WINDOWPLACEMENT).
        /// <para>
        /// GetWindowPlacement and SetWindowPlacement fail if this member is not set correctly.
        /// </para>
        /// </summary>
        public int length;

        /// <summary>
        /// Specifies flags that control the position of the minimized window and the method by which the window is restored.
        /// </summary>
        public int flags;
        
        /// <summary>
        /// The current show state of the window.
        /// </summary>
        public ShowWindowOptions showCmd;
        
        /// <summary>
        /// The coordinates of the window's upper-left corner when the window is minimized.
        /// </summary>
        public POINT ptMinPosition;
        
        /// <summary>
        /// The coordinates of the window's upper-left corner when the window is maximized.
        /// </summary>
        public POINT ptMaxPosition;
        
        /// <summary>
        /// The window's coordinates when the window is in the restored position.
        /// </summary>
        public RECT rcNormalPosition;

        /// <summary>
        /// Gets the default (empty) value.
        /// </summary>
        public static WINDOWPLACEMENT Default
        {
            // A fresh instance is built on every access, so callers can fill it in without
            // affecting other callers.
            get
            {
                WINDOWPLACEMENT result = new WINDOWPLACEMENT();
                // Marshal.SizeOf gives the unmanaged size of the whole sequential layout,
                // including the nested POINT and RECT. That is the size the length member must
                // hold. All other fields stay zero.
                result.length = Marshal.SizeOf(result);
                return result;
            }
        }
    }
}
