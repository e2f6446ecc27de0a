// Used to indicate whether the returns or parameters is read only.
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// .NET Standard 2.0 lacks this; C# needs this exact full name for in parameters and readonly
    /// refs.
    /// </summary>
    internal sealed class IsReadOnlyAttribute : Attribute { }
} // namespace System.Runtime.CompilerServices
