/*
 * Names the specification's status codes as uint constants, each with its severity and sub code in
 * the top 16 bits and the low 16 flag bits left zero. It translates between those names and values
 * in both directions by reflecting over the constants themselves. GetBrowseName turns a value into
 * its name through a dictionary that is built on first use and cached in s_names;
 * StatusCode.SymbolicId, StatusCode.ToString and ServiceResultException.GetMessage all rely on it.
 * GetIdentifier goes the other way, looking a name up as a field on every call without touching
 * the cache. No call order is needed, because the first lookup builds the table itself.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Opc.Ua
{
    /// <summary>
    /// The status codes that the specification defines, by their symbolic names.
    /// </summary>
    public static partial class StatusCodes
    {
        /// <summary>Good</summary>
        public const uint Good = 0x00000000;
        /// <summary>Uncertain</summary>
        public const uint Uncertain = 0x40000000;
        /// <summary>Bad</summary>
        public const uint Bad = 0x80000000;
        /// <summary>BadUnexpectedError</summary>
        public const uint BadUnexpectedError = 0x80010000;
        /// <summary>BadInternalError</summary>
        public const uint BadInternalError = 0x80020000;
        /// <summary>BadOutOfMemory</summary>
        public const uint BadOutOfMemory = 0x80030000;
        /// <summary>BadResourceUnavailable</summary>
        public const uint BadResourceUnavailable = 0x80040000;
        /// <summary>BadCommunicationError</summary>
        public const uint BadCommunicationError = 0x80050000;
        /// <summary>BadEncodingError</summary>
        public const uint BadEncodingError = 0x80060000;
        /// <summary>BadDecodingError</summary>
        public const uint BadDecodingError = 0x80070000;
        /// <summary>BadEncodingLimitsExceeded</summary>
        public const uint BadEncodingLimitsExceeded = 0x80080000;
        /// <summary>BadUnknownResponse</summary>
        public const uint BadUnknownResponse = 0x80090000;
        /// <summary>BadTimeout</summary>
        public const uint BadTimeout = 0x800A0000;
        /// <summary>BadServiceUnsupported</summary>
        public const uint BadServiceUnsupported = 0x800B0000;
        /// <summary>BadShutdown</summary>
        public const uint BadShutdown = 0x800C0000;
        /// <summary>BadServerNotConnected</summary>
        public const uint BadServerNotConnected = 0x800D0000;
        /// <summary>BadServerHalted</summary>
        public const uint BadServerHalted = 0x800E0000;
        /// <summary>BadNothingToDo</summary>
        public const uint BadNothingToDo = 0x800F0000;
        /// <summary>BadTooManyOperations</summary>
        public const uint BadTooManyOperations = 0x80100000;
        /// <summary>BadDataTypeIdUnknown</summary>
        public const uint BadDataTypeIdUnknown = 0x80110000;
        /// <summary>BadCertificateInvalid</summary>
        public const uint BadCertificateInvalid = 0x80120000;
        /// <summary>BadSecurityChecksFailed</summary>
        public const uint BadSecurityChecksFailed = 0x80130000;
        /// <summary>BadCertificateTimeInvalid</summary>
        public const uint BadCertificateTimeInvalid = 0x80140000;
        /// <summary>BadCertificateIssuerTimeInvalid</summary>
        public const uint BadCertificateIssuerTimeInvalid = 0x80150000;
        /// <summary>BadCertificateHostNameInvalid</summary>
        public const uint BadCertificateHostNameInvalid = 0x80160000;
        /// <summary>BadCertificateUriInvalid</summary>
        public const uint BadCertificateUriInvalid = 0x80170000;
        /// <summary>BadCertificateUseNotAllowed</summary>
        public const uint BadCertificateUseNotAllowed = 0x80180000;
        /// <summary>BadCertificateIssuerUseNotAllowed</summary>
        public const uint BadCertificateIssuerUseNotAllowed = 0x80190000;
        /// <summary>BadCertificateUntrusted</summary>
        public const uint BadCertificateUntrusted = 0x801A0000;
        /// <summary>BadCertificateRevocationUnknown</summary>
        public const uint BadCertificateRevocationUnknown = 0x801B0000;
        /// <summary>BadCertificateIssuerRevocationUnknown</summary>
        public const uint BadCertificateIssuerRevocationUnknown = 0x801C0000;
        /// <summary>BadCertificateRevoked</summary>
        public const uint BadCertificateRevoked = 0x801D0000;
        /// <summary>BadCertificateIssuerRevoked</summary>
        public const uint BadCertificateIssuerRevoked = 0x801E0000;
        /// <summary>BadUserAccessDenied</summary>
        public const uint BadUserAccessDenied = 0x801F0000;
        /// <summary>BadIdentityTokenInvalid</summary>
        public const uint BadIdentityTokenInvalid = 0x80200000;
        /// <summary>BadIdentityTokenRejected</summary>
        public const uint BadIdentityTokenRejected = 0x80210000;
        /// <summary>BadSecureChannelIdInvalid</summary>
        public const uint BadSecureChannelIdInvalid = 0x80220000;
        /// <summary>BadInvalidTimestamp</summary>
        public const uint BadInvalidTimestamp = 0x80230000;
        /// <summary>BadNonceInvalid</summary>
        public const uint BadNonceInvalid = 0x80240000;
        /// <summary>BadSessionIdInvalid</summary>
        public const uint BadSessionIdInvalid = 0x80250000;
        /// <summary>BadSessionClosed</summary>
        public const uint BadSessionClosed = 0x80260000;
        /// <summary>BadSessionNotActivated</summary>
        public const uint BadSessionNotActivated = 0x80270000;
        /// <summary>BadSubscriptionIdInvalid</summary>
        public const uint BadSubscriptionIdInvalid = 0x80280000;
        /// <summary>BadRequestHeaderInvalid</summary>
        public const uint BadRequestHeaderInvalid = 0x802A0000;
        /// <summary>BadTimestampsToReturnInvalid</summary>
        public const uint BadTimestampsToReturnInvalid = 0x802B0000;
        /// <summary>BadRequestCancelledByClient</summary>
        public const uint BadRequestCancelledByClient = 0x802C0000;
        /// <summary>GoodSubscriptionTransferred</summary>
        public const uint GoodSubscriptionTransferred = 0x002D0000;
        /// <summary>GoodCompletesAsynchronously</summary>
        public const uint GoodCompletesAsynchronously = 0x002E0000;
        /// <summary>GoodOverload</summary>
        public const uint GoodOverload = 0x002F0000;
        /// <summary>GoodClamped</summary>
        public const uint GoodClamped = 0x00300000;
        /// <summary>BadNoCommunication</summary>
        public const uint BadNoCommunication = 0x80310000;
        /// <summary>BadWaitingForInitialData</summary>
        public const uint BadWaitingForInitialData = 0x80320000;
        /// <summary>BadNodeIdInvalid</summary>
        public const uint BadNodeIdInvalid = 0x80330000;
        /// <summary>BadNodeIdUnknown</summary>
        public const uint BadNodeIdUnknown = 0x80340000;
        /// <summary>BadAttributeIdInvalid</summary>
        public const uint BadAttributeIdInvalid = 0x80350000;
        /// <summary>BadIndexRangeInvalid</summary>
        public const uint BadIndexRangeInvalid = 0x80360000;
        /// <summary>BadIndexRangeNoData</summary>
        public const uint BadIndexRangeNoData = 0x80370000;
        /// <summary>BadDataEncodingInvalid</summary>
        public const uint BadDataEncodingInvalid = 0x80380000;
        /// <summary>BadDataEncodingUnsupported</summary>
        public const uint BadDataEncodingUnsupported = 0x80390000;
        /// <summary>BadNotReadable</summary>
        public const uint BadNotReadable = 0x803A0000;
        /// <summary>BadNotWritable</summary>
        public const uint BadNotWritable = 0x803B0000;
        /// <summary>BadOutOfRange</summary>
        public const uint BadOutOfRange = 0x803C0000;
        /// <summary>BadNotSupported</summary>
        public const uint BadNotSupported = 0x803D0000;
        /// <summary>BadNotFound</summary>
        public const uint BadNotFound = 0x803E0000;
        /// <summary>BadObjectDeleted</summary>
        public const uint BadObjectDeleted = 0x803F0000;
        /// <summary>BadNotImplemented</summary>
        public const uint BadNotImplemented = 0x80400000;
        /// <summary>BadMonitoringModeInvalid</summary>
        public const uint BadMonitoringModeInvalid = 0x80410000;
        /// <summary>BadMonitoredItemIdInvalid</summary>
        public const uint BadMonitoredItemIdInvalid = 0x80420000;
        /// <summary>BadMonitoredItemFilterInvalid</summary>
        public const uint BadMonitoredItemFilterInvalid = 0x80430000;
        /// <summary>BadMonitoredItemFilterUnsupported</summary>
        public const uint BadMonitoredItemFilterUnsupported = 0x80440000;
        /// <summary>BadFilterNotAllowed</summary>
        public const uint BadFilterNotAllowed = 0x80450000;
        /// <summary>BadStructureMissing</summary>
        public const uint BadStructureMissing = 0x80460000;
        /// <summary>BadEventFilterInvalid</summary>
        public const uint BadEventFilterInvalid = 0x80470000;
        /// <summary>BadContentFilterInvalid</summary>
        public const uint BadContentFilterInvalid = 0x80480000;
        /// <summary>BadFilterOperandInvalid</summary>
        public const uint BadFilterOperandInvalid = 0x80490000;
        /// <summary>BadContinuationPointInvalid</summary>
        public const uint BadContinuationPointInvalid = 0x804A0000;
        /// <summary>BadNoContinuationPoints</summary>
        public const uint BadNoContinuationPoints = 0x804B0000;
        /// <summary>BadReferenceTypeIdInvalid</summary>
        public const uint BadReferenceTypeIdInvalid = 0x804C0000;
        /// <summary>BadBrowseDirectionInvalid</summary>
        public const uint BadBrowseDirectionInvalid = 0x804D0000;
        /// <summary>BadNodeNotInView</summary>
        public const uint BadNodeNotInView = 0x804E0000;
        /// <summary>BadServerUriInvalid</summary>
        public const uint BadServerUriInvalid = 0x804F0000;
        /// <summary>BadServerNameMissing</summary>
        public const uint BadServerNameMissing = 0x80500000;
        /// <summary>BadDiscoveryUrlMissing</summary>
        public const uint BadDiscoveryUrlMissing = 0x80510000;
        /// <summary>BadRequestTypeInvalid</summary>
        public const uint BadRequestTypeInvalid = 0x80530000;
        /// <summary>BadSecurityModeRejected</summary>
        public const uint BadSecurityModeRejected = 0x80540000;
        /// <summary>BadSecurityPolicyRejected</summary>
        public const uint BadSecurityPolicyRejected = 0x80550000;
        /// <summary>BadTooManySessions</summary>
        public const uint BadTooManySessions = 0x80560000;
        /// <summary>BadUserSignatureInvalid</summary>
        public const uint BadUserSignatureInvalid = 0x80570000;
        /// <summary>BadApplicationSignatureInvalid</summary>
        public const uint BadApplicationSignatureInvalid = 0x80580000;
        /// <summary>BadNoValidCertificates</summary>
        public const uint BadNoValidCertificates = 0x80590000;
        /// <summary>BadRequestCancelledByRequest</summary>
        public const uint BadRequestCancelledByRequest = 0x805A0000;
        /// <summary>BadParentNodeIdInvalid</summary>
        public const uint BadParentNodeIdInvalid = 0x805B0000;
        /// <summary>BadReferenceNotAllowed</summary>
        public const uint BadReferenceNotAllowed = 0x805C0000;
        /// <summary>BadNodeIdRejected</summary>
        public const uint BadNodeIdRejected = 0x805D0000;
        /// <summary>BadNodeIdExists</summary>
        public const uint BadNodeIdExists = 0x805E0000;
        /// <summary>BadNodeClassInvalid</summary>
        public const uint BadNodeClassInvalid = 0x805F0000;
        /// <summary>BadBrowseNameInvalid</summary>
        public const uint BadBrowseNameInvalid = 0x80600000;
        /// <summary>BadBrowseNameDuplicated</summary>
        public const uint BadBrowseNameDuplicated = 0x80610000;
        /// <summary>BadNodeAttributesInvalid</summary>
        public const uint BadNodeAttributesInvalid = 0x80620000;
        /// <summary>BadTypeDefinitionInvalid</summary>
        public const uint BadTypeDefinitionInvalid = 0x80630000;
        /// <summary>BadSourceNodeIdInvalid</summary>
        public const uint BadSourceNodeIdInvalid = 0x80640000;
        /// <summary>BadTargetNodeIdInvalid</summary>
        public const uint BadTargetNodeIdInvalid = 0x80650000;
        /// <summary>BadDuplicateReferenceNotAllowed</summary>
        public const uint BadDuplicateReferenceNotAllowed = 0x80660000;
        /// <summary>BadInvalidSelfReference</summary>
        public const uint BadInvalidSelfReference = 0x80670000;
        /// <summary>BadReferenceLocalOnly</summary>
        public const uint BadReferenceLocalOnly = 0x80680000;
        /// <summary>BadNoDeleteRights</summary>
        public const uint BadNoDeleteRights = 0x80690000;
        /// <summary>BadServerIndexInvalid</summary>
        public const uint BadServerIndexInvalid = 0x806A0000;
        /// <summary>BadViewIdUnknown</summary>
        public const uint BadViewIdUnknown = 0x806B0000;
        /// <summary>BadTooManyMatches</summary>
        public const uint BadTooManyMatches = 0x806D0000;
        /// <summary>BadQueryTooComplex</summary>
        public const uint BadQueryTooComplex = 0x806E0000;
        /// <summary>BadNoMatch</summary>
        public const uint BadNoMatch = 0x806F0000;
        /// <summary>BadMaxAgeInvalid</summary>
        public const uint BadMaxAgeInvalid = 0x80700000;
        /// <summary>BadHistoryOperationInvalid</summary>
        public const uint BadHistoryOperationInvalid = 0x80710000;
        /// <summary>BadHistoryOperationUnsupported</summary>
        public const uint BadHistoryOperationUnsupported = 0x80720000;
        /// <summary>BadWriteNotSupported</summary>
        public const uint BadWriteNotSupported = 0x80730000;
        /// <summary>BadTypeMismatch</summary>
        public const uint BadTypeMismatch = 0x80740000;
        /// <summary>BadMethodInvalid</summary>
        public const uint BadMethodInvalid = 0x80750000;
        /// <summary>BadArgumentsMissing</summary>
        public const uint BadArgumentsMissing = 0x80760000;
        /// <summary>BadTooManySubscriptions</summary>
        public const uint BadTooManySubscriptions = 0x80770000;
        /// <summary>BadTooManyPublishRequests</summary>
        public const uint BadTooManyPublishRequests = 0x80780000;
        /// <summary>BadNoSubscription</summary>
        public const uint BadNoSubscription = 0x80790000;
        /// <summary>BadSequenceNumberUnknown</summary>
        public const uint BadSequenceNumberUnknown = 0x807A0000;
        /// <summary>BadMessageNotAvailable</summary>
        public const uint BadMessageNotAvailable = 0x807B0000;
        /// <summary>BadInsufficientClientProfile</summary>
        public const uint BadInsufficientClientProfile = 0x807C0000;
        /// <summary>BadTcpServerTooBusy</summary>
        public const uint BadTcpServerTooBusy = 0x807D0000;
        /// <summary>BadTcpMessageTypeInvalid</summary>
        public const uint BadTcpMessageTypeInvalid = 0x807E0000;
        /// <summary>BadTcpSecureChannelUnknown</summary>
        public const uint BadTcpSecureChannelUnknown = 0x807F0000;
        /// <summary>BadTcpMessageTooLarge</summary>
        public const uint BadTcpMessageTooLarge = 0x80800000;
        /// <summary>BadTcpNotEnoughResources</summary>
        public const uint BadTcpNotEnoughResources = 0x80810000;
        /// <summary>BadTcpInternalError</summary>
        public const uint BadTcpInternalError = 0x80820000;
        /// <summary>BadTcpEndpointUrlInvalid</summary>
        public const uint BadTcpEndpointUrlInvalid = 0x80830000;
        /// <summary>BadRequestInterrupted</summary>
        public const uint BadRequestInterrupted = 0x80840000;
        /// <summary>BadRequestTimeout</summary>
        public const uint BadRequestTimeout = 0x80850000;
        /// <summary>BadSecureChannelClosed</summary>
        public const uint BadSecureChannelClosed = 0x80860000;
        /// <summary>BadSecureChannelTokenUnknown</summary>
        public const uint BadSecureChannelTokenUnknown = 0x80870000;
        /// <summary>BadSequenceNumberInvalid</summary>
        public const uint BadSequenceNumberInvalid = 0x80880000;
        /// <summary>BadConfigurationError</summary>
        public const uint BadConfigurationError = 0x80890000;
        /// <summary>BadNotConnected</summary>
        public const uint BadNotConnected = 0x808A0000;
        /// <summary>BadDeviceFailure</summary>
        public const uint BadDeviceFailure = 0x808B0000;
        /// <summary>BadSensorFailure</summary>
        public const uint BadSensorFailure = 0x808C0000;
        /// <summary>BadOutOfService</summary>
        public const uint BadOutOfService = 0x808D0000;
        /// <summary>BadDeadbandFilterInvalid</summary>
        public const uint BadDeadbandFilterInvalid = 0x808E0000;
        /// <summary>BadNoData</summary>
        public const uint BadNoData = 0x809B0000;
        /// <summary>BadDataLost</summary>
        public const uint BadDataLost = 0x809D0000;
        /// <summary>BadDataUnavailable</summary>
        public const uint BadDataUnavailable = 0x809E0000;
        /// <summary>BadEntryExists</summary>
        public const uint BadEntryExists = 0x809F0000;
        /// <summary>BadNoEntryExists</summary>
        public const uint BadNoEntryExists = 0x80A00000;
        /// <summary>BadTimestampNotSupported</summary>
        public const uint BadTimestampNotSupported = 0x80A10000;
        /// <summary>GoodNoData</summary>
        public const uint GoodNoData = 0x00A50000;
        /// <summary>GoodMoreData</summary>
        public const uint GoodMoreData = 0x00A60000;
        /// <summary>GoodCallAgain</summary>
        public const uint GoodCallAgain = 0x00A90000;
        /// <summary>GoodNonCriticalTimeout</summary>
        public const uint GoodNonCriticalTimeout = 0x00AA0000;
        /// <summary>BadInvalidArgument</summary>
        public const uint BadInvalidArgument = 0x80AB0000;
        /// <summary>BadConnectionRejected</summary>
        public const uint BadConnectionRejected = 0x80AC0000;
        /// <summary>BadDisconnect</summary>
        public const uint BadDisconnect = 0x80AD0000;
        /// <summary>BadConnectionClosed</summary>
        public const uint BadConnectionClosed = 0x80AE0000;
        /// <summary>BadInvalidState</summary>
        public const uint BadInvalidState = 0x80AF0000;
        /// <summary>BadEndOfStream</summary>
        public const uint BadEndOfStream = 0x80B00000;
        /// <summary>BadNoDataAvailable</summary>
        public const uint BadNoDataAvailable = 0x80B10000;
        /// <summary>BadWaitingForResponse</summary>
        public const uint BadWaitingForResponse = 0x80B20000;
        /// <summary>BadOperationAbandoned</summary>
        public const uint BadOperationAbandoned = 0x80B30000;
        /// <summary>BadExpectedStreamToBlock</summary>
        public const uint BadExpectedStreamToBlock = 0x80B40000;
        /// <summary>BadWouldBlock</summary>
        public const uint BadWouldBlock = 0x80B50000;
        /// <summary>BadSyntaxError</summary>
        public const uint BadSyntaxError = 0x80B60000;
        /// <summary>BadMaxConnectionsReached</summary>
        public const uint BadMaxConnectionsReached = 0x80B70000;
        /// <summary>BadRequestTooLarge</summary>
        public const uint BadRequestTooLarge = 0x80B80000;
        /// <summary>BadResponseTooLarge</summary>
        public const uint BadResponseTooLarge = 0x80B90000;
        /// <summary>BadInvalidTimestampArgument</summary>
        public const uint BadInvalidTimestampArgument = 0x80BD0000;
        /// <summary>BadProtocolVersionUnsupported</summary>
        public const uint BadProtocolVersionUnsupported = 0x80BE0000;
        /// <summary>BadStateNotActive</summary>
        public const uint BadStateNotActive = 0x80BF0000;
        /// <summary>BadFilterOperatorInvalid</summary>
        public const uint BadFilterOperatorInvalid = 0x80C10000;
        /// <summary>BadFilterOperatorUnsupported</summary>
        public const uint BadFilterOperatorUnsupported = 0x80C20000;
        /// <summary>BadFilterOperandCountMismatch</summary>
        public const uint BadFilterOperandCountMismatch = 0x80C30000;
        /// <summary>BadFilterElementInvalid</summary>
        public const uint BadFilterElementInvalid = 0x80C40000;
        /// <summary>BadFilterLiteralInvalid</summary>
        public const uint BadFilterLiteralInvalid = 0x80C50000;
        /// <summary>BadIdentityChangeNotSupported</summary>
        public const uint BadIdentityChangeNotSupported = 0x80C60000;
        /// <summary>BadViewTimestampInvalid</summary>
        public const uint BadViewTimestampInvalid = 0x80C90000;
        /// <summary>BadViewParameterMismatch</summary>
        public const uint BadViewParameterMismatch = 0x80CA0000;
        /// <summary>BadViewVersionInvalid</summary>
        public const uint BadViewVersionInvalid = 0x80CB0000;
        /// <summary>BadAggregateListMismatch</summary>
        public const uint BadAggregateListMismatch = 0x80D40000;
        /// <summary>BadAggregateNotSupported</summary>
        public const uint BadAggregateNotSupported = 0x80D50000;
        /// <summary>BadAggregateInvalidInputs</summary>
        public const uint BadAggregateInvalidInputs = 0x80D60000;
        /// <summary>BadBoundNotFound</summary>
        public const uint BadBoundNotFound = 0x80D70000;
        /// <summary>BadBoundNotSupported</summary>
        public const uint BadBoundNotSupported = 0x80D80000;
        /// <summary>BadTooManyMonitoredItems</summary>
        public const uint BadTooManyMonitoredItems = 0x80DB0000;
        /// <summary>BadRequestNotAllowed</summary>
        public const uint BadRequestNotAllowed = 0x80E40000;
        /// <summary>BadTooManyArguments</summary>
        public const uint BadTooManyArguments = 0x80E50000;
        /// <summary>BadSecurityModeInsufficient</summary>
        public const uint BadSecurityModeInsufficient = 0x80E60000;
        /// <summary>BadLocked</summary>
        public const uint BadLocked = 0x80E90000;
        /// <summary>BadServerTooBusy</summary>
        public const uint BadServerTooBusy = 0x80EE0000;
        /// <summary>BadCertificateChainIncomplete</summary>
        public const uint BadCertificateChainIncomplete = 0x810D0000;
        /// <summary>BadLicenseExpired</summary>
        public const uint BadLicenseExpired = 0x810E0000;
        /// <summary>BadNotExecutable</summary>
        public const uint BadNotExecutable = 0x81110000;
        /// <summary>BadNumericOverflow</summary>
        public const uint BadNumericOverflow = 0x81120000;
        /// <summary>BadRequestNotComplete</summary>
        public const uint BadRequestNotComplete = 0x81130000;
        /// <summary>BadCertificatePolicyCheckFailed</summary>
        public const uint BadCertificatePolicyCheckFailed = 0x81140000;
        /// <summary>BadAlreadyExists</summary>
        public const uint BadAlreadyExists = 0x81150000;
        /// <summary>BadTicketRequired</summary>
        public const uint BadTicketRequired = 0x811F0000;
        /// <summary>BadTicketInvalid</summary>
        public const uint BadTicketInvalid = 0x81200000;

        /// <summary>
        /// Reverse map from a masked code value to its constant name. It is null until the first
        /// GetBrowseName call fills it. This field is private and not a const, so the reflection
        /// filter that builds the map never picks it up as an entry. Its only assignment is in
        /// GetBrowseName, once a local dictionary has been completely filled, so the cached
        /// reference is set just once per build rather than growing entry by entry.
        /// </summary>
        private static Dictionary<uint, string>? s_names;

        /// <summary>
        /// Returns the symbolic name of a code, or an empty string when it is not known.
        /// </summary>
        public static string GetBrowseName(uint code)
        {
            // Reads the cache once into a local, so the rest of the method works with a single
            // reference: whether it came from the cache or was just built, the same dictionary
            // serves the lookup at the end. Two callers that both see null before either assigns
            // will each build their own table. Both tables hold the same entries because they come
            // from the same constants, so whichever assignment lands last does not change any
            // result.
            Dictionary<uint, string>? names = s_names;
            // Null only before the first completed build. After that, every call skips reflection
            // entirely and goes straight to the dictionary lookup below, so the reflection cost is
            // paid once per process rather than once per call.
            if (names == null)
            {
                // Collection expression that creates an empty Dictionary of the declared type. It
                // stays local to this call until it has been filled completely and published to
                // s_names.
                names = [];
                // Public plus static returns every const declared in this class, and would also
                // return any public static readonly field; instance fields and the private s_names
                // field are not returned. This enumeration runs only during a build, not on each
                // lookup, so adding a new constant above is enough for its name to appear in the
                // table without any other change.
                foreach (FieldInfo field in typeof(StatusCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    // IsLiteral keeps only const fields, whose values are fixed at compile time,
                    // and would drop any public static readonly field. The uint type check keeps
                    // out a constant of any other type, so the value read below is always a boxed
                    // uint and the unboxing cast succeeds for every field that passes both tests.
                    // For example, BadTimeout passes both and contributes the entry 0x800A0000 to
                    // "BadTimeout".
                    if (field.IsLiteral && field.FieldType == typeof(uint))
                    {
                        // GetValue with a null target reads a static field, which is what every
                        // field here is. TryAdd keeps the first name seen for a value and quietly
                        // ignores any later name with the same value, instead of throwing as Add
                        // would. If two constants ever shared a value, the name kept would depend
                        // on the order in which GetFields returns them, and reflection does not
                        // promise any particular order.
                        names.TryAdd((uint)field.GetValue(null)!, field.Name);
                    }
                }
                // Publishes the finished table so later calls reuse it. The assignment comes after
                // the loop, so the cached field is never pointed at a dictionary that this call is
                // still filling.
                s_names = names;
            }
            // Masks away the low 16 flag bits, so a code carrying flags still finds its base name:
            // 0x80340400 becomes 0x80340000 and returns "BadNodeIdUnknown", which
            // StatusCode.ToString prints as "BadNodeIdUnknown [0400]". A value with no constant,
            // such as 0x80520000 between BadDiscoveryUrlMissing and BadRequestTypeInvalid, yields
            // an empty string, and StatusCode.ToString then prints "0x80520000" instead. A
            // flag-only value such as 0x00000400 masks to 0 and comes back as "Good". An unlisted
            // sub code does not fall back to its severity name: 0x80FF0000 gives an empty string,
            // not "Bad".
            return names.TryGetValue(code & 0xFFFF0000, out string? name) ? name : string.Empty;
        }

        /// <summary>
        /// Returns the code of a symbolic name, or Bad when the name is not known.
        /// </summary>
        public static uint GetIdentifier(string browseName)
        {
            // Looks the name up as a public static field on every call, without using s_names, so
            // each call pays for one reflection lookup. Without the IgnoreCase flag the match is
            // exact and case-sensitive: "BadTimeout" finds its constant, while "badtimeout" or
            // "BadTimeout " with a trailing space finds nothing. Only names declared in this class
            // can match, so a name that GetBrowseName returned always round-trips back to its
            // value here.
            FieldInfo? field = typeof(StatusCodes).GetField(browseName, BindingFlags.Public | BindingFlags.Static);
            // A name that matches no field, or that matches a field that is not a const, falls
            // back to Bad, 0x80000000. As a result, an unknown name and the name "Bad" give the
            // same return value, and the two cannot be told apart from the result alone. The
            // unboxing cast relies on the matched const being a uint, which holds for each
            // constant declared here. For example, "BadTimeout" returns 0x800A0000, and
            // GetBrowseName(0x800A0000) then gives "BadTimeout" back.
            return field != null && field.IsLiteral ? (uint)field.GetValue(null)! : Bad;
        }
    }
}
