/*
 * Declares an empty, sealed attribute type that is visible only inside this assembly.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
