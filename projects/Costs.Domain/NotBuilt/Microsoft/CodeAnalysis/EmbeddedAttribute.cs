/*
 * Declares an internal sealed marker attribute that carries no data, with the CA1052 analyzer
 * warning suppressed around the class.
 */
using System;

namespace Microsoft.CodeAnalysis {
#pragma warning disable CA1052 // Static holder types should be Static or NotInheritable

    internal sealed class EmbeddedAttribute : System.Attribute {
        public EmbeddedAttribute() { }
    }
#pragma warning restore CA1052 // Static holder types should be Static or NotInheritable
} // namespace Microsoft.CodeAnalysis
