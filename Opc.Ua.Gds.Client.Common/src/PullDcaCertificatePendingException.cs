/*
 * Exception reporting that a certificate request is still waiting for approval, carrying the
 * application and request identifiers it concerns.
 */
using System;

namespace Opc.Ua.Gds.Client
{
    public sealed class PullDcaCertificatePendingException : Exception
    {
        /// <summary>
        /// Chains to the identifier constructor with null NodeIds, so this form still carries the
        /// pending-approval message.
        /// </summary>
        public PullDcaCertificatePendingException()
            : this(NodeId.Null, NodeId.Null)
        {
        }

        /// <summary>
        /// The message-only and inner-exception forms never assign ApplicationId or RequestId.
        /// </summary>
        public PullDcaCertificatePendingException(string message)
            : base(message)
        {
        }

        public PullDcaCertificatePendingException(
            string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        public PullDcaCertificatePendingException(
            NodeId applicationId,
            NodeId requestId)
            : base("The certificate request is still pending approval.")
        {
            ApplicationId = applicationId;
            RequestId = requestId;
        }

        public NodeId ApplicationId { get; }

        public NodeId RequestId { get; }
    }
}
