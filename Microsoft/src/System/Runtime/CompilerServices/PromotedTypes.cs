namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Compiler primitive
    /// </summary>
    internal sealed class IsReadOnlyAttribute : Attribute
    {
        /// <summary>
        /// Initializes the instance
        /// </summary>
        public IsReadOnlyAttribute() { }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    internal sealed class IsUnmanagedAttribute : Attribute
    {
        /// <summary>
        /// Initializes the instance
        /// </summary>
        public IsUnmanagedAttribute() { }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    internal sealed class IsByRefLikeAttribute : Attribute
    { 
        /// <summary>
        /// Initializes the instance
        /// </summary>
        public IsByRefLikeAttribute() { }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// Initializes the instance with a single flag.
        /// </summary>
        /// <param name="flag">The flag.</param>
        public NullableAttribute(byte flag)
        {
            // Each byte covers one type in the flattened type tree, so a single flag applies the
            // same state to the whole type.
            NullableFlags = new byte[] { flag };
        }

        /// <summary>
        /// Initializes the instance with an array of flags.
        /// </summary>
        /// <param name="flags">The array of a nullable attributes.</param>
        public NullableAttribute(byte[] flags)
        {
            // The array is stored as given, not copied, so the caller must not change it
            // afterwards; its order follows the flattened type tree, one byte per type.
            NullableFlags = flags;
        }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;
        /// <summary>
        /// Initializes the instance
        /// </summary>
        public NullableContextAttribute(byte flag)
        {
            // This flag is the default nullable state for members in this scope that carry no
            // NullableAttribute of their own.
            Flag = flag;
        }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    internal sealed class ScopedRefAttribute : Attribute
    {
        /// <summary>
        /// Initializes the instance
        /// </summary>
        public ScopedRefAttribute() { }
    }

    /// <summary>
    /// Compiler primitive
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;
        /// <summary>
        /// Initiailizes the safety rule
        /// </summary>
        public RefSafetyRulesAttribute(int version) {
            // The value is stored unchanged; this type does no range check on it.
            this.Version = version;
        }
    }
}
