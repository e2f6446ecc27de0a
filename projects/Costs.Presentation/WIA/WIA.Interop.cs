/*
 * COM interop declarations for the Windows Image Acquisition library. Three enums supply the
 * device type, intent and bias that ICommonDialog.ShowAcquireImage takes, and that method returns
 * an ImageFile. IProperty exposes a named value. No interface has a managed body, so every call
 * goes to the COM object.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WIA
{
    /// <summary>
    /// TypeIdentifier, with the library GUID and the full type name, lets the CLR treat this enum
    /// as the same type declared in other assemblies.
    /// </summary>
    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaDeviceType")]
    [Guid("E1FCB780-C848-4076-9637-7609156F47A2")]
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType
    }

    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageIntent")]
    [Guid("6165F914-C665-442C-B90B-D73DE216BE77")]
    public enum WiaImageIntent
    {
        UnspecifiedIntent,
        ColorIntent,
        GrayscaleIntent,
        TextIntent = 4
    }

    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageBias")]
    [Guid("19E509B8-519E-48DE-90DC-D732144F7B9A")]
    public enum WiaImageBias
    {
        MinimizeSize = 65536,
        MaximizeQuality = 131072
    }

    /// <summary>
    /// DefaultMember names Value, so get_Value and set_Value at DispId 0 act as the default
    /// property; both pass the value as a VARIANT.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("706038DC-9F4B-4E45-88E2-5EB7D665B815")]
    [DefaultMember("Value")]
    public interface IProperty
    {
        [SpecialName]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value();

        [SpecialName]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Value([In][MarshalAs(UnmanagedType.Struct)] ref object pvResult);

        [DispId(1)]
        string Name
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("B4760F13-D9F3-4DF8-94B5-D225F86EE9A1")]
    public interface ICommonDialog
    {
        /// <summary>
        /// Defaults apply only when C# callers omit arguments: unspecified device type and intent,
        /// MaximizeQuality bias, UseCommonUI true, AlwaysSelectDevice and CancelError false.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile ShowAcquireImage([In] WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, [In] WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, [In] WiaImageBias Bias = WiaImageBias.MaximizeQuality, [In] [MarshalAs(UnmanagedType.BStr)] string FormatID = "{00000000-0000-0000-0000-000000000000}", [In] bool AlwaysSelectDevice = false, [In] bool UseCommonUI = true, [In] bool CancelError = false);
    }
}
