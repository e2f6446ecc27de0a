/*
 * Managed declarations for Win32 interop: the BLENDFUNCTION used in alpha blending, the
 * MapFileAndCheckSum import from Imagehlp.dll, RECT, a window class style flag, GetDCEx flags,
 * background modes, DRAWTEXTPARAMS, and the INPUT structures passed to SendInput.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// ReSharper disable InconsistentNaming
// ReSharper disable UnassignedReadonlyField
// ReSharper disable FieldCanBeMadeReadOnly.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable FieldCanBeMadeReadOnly.Local

#pragma warning disable 169, 157, 414, 615, 649

namespace Mirivex.Controls.Utility.Win32API
{
    /// <summary>
    /// Pack = 1 keeps the four byte fields contiguous, giving a 4-byte struct like the native one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct BLENDFUNCTION
	{
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
	}

	public static class Imagehlp 
	{
		[DllImport("Imagehlp.dll",SetLastError = true,CharSet=CharSet.Auto)]
		public static extern UInt32 MapFileAndCheckSum(string Filename, out UInt32 HeaderSum,out UInt32 CheckSum);
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		/// <summary>
		/// Absolute differences keep the size positive for a reversed rectangle: left 10 and right
		/// 4 give a Width of 6.
		/// </summary>
		public int Width { get { return System.Math.Abs(right - left); } }
		public int Height { get { return System.Math.Abs(bottom - top); } }
	}

	[Flags]
	public enum ClassStyle : int
	{
		CS_DROPSHADOW = 0x00020000
	}

	#region DrawText declares
	#region enums
	[Flags]
	public enum DCX
	{
		DCX_WINDOW = 0x00000001,
		DCX_CACHE = 0x00000002,
		DCX_NORESETATTRS = 0x00000004,
		DCX_CLIPCHILDREN = 0x00000008,
		DCX_CLIPSIBLINGS = 0x00000010,
		DCX_PARENTCLIP = 0x00000020,
		DCX_EXCLUDERGN = 0x00000040,
		DCX_INTERSECTRGN = 0x00000080,
		DCX_EXCLUDEUPDATE = 0x00000100,
		DCX_INTERSECTUPDATE = 0x00000200,
		DCX_LOCKWINDOWUPDATE = 0x00000400,
		DCX_VALIDATE = 0x00200000,
		DCX_NORECOMPUTE = 0x00100000
	}

	// Background modes
	public enum BackgroundMode
	{
		OPAQUE = 2,
		TRANSPARENT = 1
	}
	#endregion

	#region structs
	/// <summary>
	/// cbSize has to hold the struct's size (Marshal.SizeOf) before the struct is passed to
	/// DrawTextEx; the uint fields make it non-CLS-compliant.
	/// </summary>
	[CLSCompliant(false)]
	public struct DRAWTEXTPARAMS
	{
		public uint cbSize;
		public int iTabLength;
		public int iLeftMargin;
		public int iRightMargin;
		public uint uiLengthDrawn;
	}
	#endregion
	#endregion

	#region mouse_events
	public enum INPUTTYPE : int
	{
		MOUSE = 0,
		KEYBOARD = 1,
		HARDWARE = 2,
	}

	public struct MOUSEINPUT
	{
		public int dx;
		public int dy;
		public int mouseData;
		public int dwFlags;
		public int time;
		public IntPtr dwExtraInfo;
	}

	public struct KEYBDINPUT
	{
		public short wVk;
		public short wScan;
		public int dwFlags;
		public int time;
		public IntPtr dwExtraInfo;
	}

	public struct HARDWAREINPUT
	{
		public int uMsg;
		public short wParamL;
		public short wParamH;
	}

	/// <summary>
	/// The three input members overlap as a union after the type field, aligned as the native
	/// union is (offset 4 in a 32-bit process, 8 in a 64-bit one). Set type to match the member
	/// that is filled in.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential)]
	public struct INPUT
	{
		public INPUTTYPE type;
		public INPUTUNION u;
	}

	/// <summary>
	/// All three members start at offset 0 and share storage, so the union is as large as
	/// MOUSEINPUT, its largest member. Marshal.SizeOf(INPUT) is then 28 in a 32-bit process and 40
	/// in a 64-bit one, the size SendInput expects as cbSize.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Explicit)]
	public struct INPUTUNION
	{
		[FieldOffset(0)] 
		public MOUSEINPUT mi;
		[FieldOffset(0)] 
		public KEYBDINPUT ki;
		[FieldOffset(0)] 
		public HARDWAREINPUT hi;
	}
	#endregion
}

#pragma warning restore 169, 157, 414, 615, 649
