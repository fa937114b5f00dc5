using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Raised when a NodeManager is registered with multiple NodeManagerList.
    /// </summary>
    /// <exclude />
    public sealed class NodeManagerAlreadyRegisteredException : InvalidOperationException
    {
        /// <summary>
        /// Initializes an instance of the exception.
        /// </summary>
        public NodeManagerAlreadyRegisteredException()
            : base("The NodeManager is already registered.")
        {
        }

        /// <summary>
        /// Initializes an instance of the exception.
        /// </summary>
        public NodeManagerAlreadyRegisteredException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes an instance of the exception.
        /// </summary>
        public NodeManagerAlreadyRegisteredException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
