#if NETSTANDARD2_0 || NETFRAMEWORK
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Indicates the language features / syntax used when compiling a particular module.
    /// The runtime can use this information to fall back to old behavior when loading modules
    /// compiled with a later version of the language than is supported.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Creates a new RefSafetyRulesAttribute instance.
        /// </summary>
        /// <param name="version">The language version which was used to compile this module.</param>
        public RefSafetyRulesAttribute(int version)
        {
            Version = version;
        }

        /// <summary>
        /// The language version which was used to compile this module.
        /// </summary>
        public int Version { get; }
    }
}
#endif
