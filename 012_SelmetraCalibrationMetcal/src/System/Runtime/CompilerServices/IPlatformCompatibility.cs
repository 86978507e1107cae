#pragma warning disable IDE0073

using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// A polyfill type that Metcal uses to support using modern language features while targeting .NET Framework.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : System.Attribute
    {
        /// <summary>
        /// Polyfill constructor.
        /// </summary>
        public RefSafetyRulesAttribute(int version)
        {
            // Discards the argument so the parameter counts as used.
            _ = version;
        }
    }
}

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// A polyfill type that Metcal uses to support using modern language features while targeting .NET Framework.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
