/*
 * Reads and writes a node's attributes, sending the Value attribute to ReadValueAttribute or
 * WriteValueAttribute and every other id to the ReadNonValueAttribute or WriteNonValueAttribute
 * switch, all four of which subclasses can override. The DataValue read overloads pass their
 * outcome through SetResult, so an error clears the value, status and timestamp together.
 * WriteAttribute checks in a fixed order: a null value, a variable's value (sent straight
 * through), a valid id, no status or timestamps, a probing read to see that the node has the
 * attribute, then the WriteMask and UserWriteMask bits. Only then does it write.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Reading and writing the attributes of a node.
    /// </summary>
    public abstract partial class NodeState
    {
        /// <summary>
        /// The AttributeWriteMask bit of each attribute id (index), 0 where an attribute cannot be
        /// written through the write mask.
        /// </summary>
        private static readonly uint[] s_writeMaskBits =
        [
            0, 16384, 8192, 4, 64, 32, 1048576, 262144, 2048, 32768, 1024, 8, 128, 2097152, 16,
            524288, 2, 1, 65536, 4096, 512, 256, 131072, 4194304, 8388608, 0, 16777216, 33554432
        ];

        /// <summary>
        /// The write mask bit of an attribute, or 0.
        /// </summary>
        protected static AttributeWriteMask GetWriteMaskBit(uint attributeId)
        {
            // The table is indexed by attribute id; ids past its end give 0, which WriteAttribute
            // treats the same as a table entry of 0 and answers with BadNotWritable.
            return attributeId < s_writeMaskBits.Length ? (AttributeWriteMask)s_writeMaskBits[attributeId] : 0;
        }

        /// <summary>
        /// Reads an attribute into a data value: its value, status and source time.
        /// </summary>
        public ServiceResult ReadAttribute(ISystemContext context, uint attributeId, DataValue value)
        {
            // The result is stored into the caller's DataValue, so it must exist; this overload
            // throws, whereas WriteAttribute answers a null value with a status code.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            // Reads that leave these untouched report a null value, Good status and a MinValue
            // source timestamp.
            Variant result = default;
            StatusCode statusCode = StatusCodes.Good;
            DateTimeUtc timestamp = DateTimeUtc.MinValue;
            ServiceResult error = attributeId == Attributes.Value
                ? ReadValueAttribute(context, ref result, ref statusCode, ref timestamp)
                : ReadNonValueAttribute(context, attributeId, ref result);
            // SetResult copies the read value into the DataValue only when the read did not fail.
            return SetResult(value, error, result, statusCode, timestamp);
        }

        /// <summary>
        /// Reads an attribute; the value and its source time are returned in the arguments.
        /// </summary>
        public ServiceResult ReadAttribute(ISystemContext context, uint attributeId, ref Variant value, ref DateTimeUtc sourceTimestamp)
        {
            // Non-value attributes carry no status or source time, so sourceTimestamp keeps
            // whatever the caller passed in.
            if (attributeId != Attributes.Value)
            {
                return ReadNonValueAttribute(context, attributeId, ref value);
            }
            StatusCode statusCode = StatusCodes.Good;
            ServiceResult result = ReadValueAttribute(context, ref value, ref statusCode, ref sourceTimestamp);
            // Without a DataValue, a bad value status would otherwise be lost, so it becomes the
            // returned result; value still holds what the read produced.
            if (ServiceResult.IsGood(result) && StatusCode.IsBad(statusCode))
            {
                return new ServiceResult(statusCode);
            }
            return result;
        }

        /// <summary>
        /// Reads an attribute asynchronously; value handlers that are asynchronous are awaited.
        /// </summary>
        public async ValueTask<ServiceResult> ReadAttributeAsync(
            ISystemContext context,
            uint attributeId,
            DataValue value,
            CancellationToken cancellationToken = default)
        {
            // Non-value attributes are read synchronously even on this path; only the value read
            // has an asynchronous override.
            if (attributeId != Attributes.Value)
            {
                return ReadAttribute(context, attributeId, value);
            }
            ValueReadResult read = await ReadValueAttributeAsync(context, cancellationToken).ConfigureAwait(false);
            return SetResult(value, read.Result, read.Value, read.StatusCode, read.SourceTimestamp);
        }

        private static ServiceResult SetResult(DataValue value, ServiceResult error, Variant result, StatusCode statusCode, DateTimeUtc timestamp)
        {
            // A failed read must not leave stale data behind, so the value is cleared, only the
            // error's status code is kept and the timestamp is reset.
            if (ServiceResult.IsBad(error))
            {
                value.WrappedValue = Variant.Null;
                value.StatusCode = error.StatusCode;
                value.SourceTimestamp = DateTimeUtc.MinValue;
                return error;
            }
            value.WrappedValue = result;
            value.StatusCode = statusCode;
            value.SourceTimestamp = timestamp;
            // A read that returned null counts as Good.
            return error ?? ServiceResult.Good;
        }

        /// <summary>
        /// Writes an attribute after checking the write masks, access levels and data type.
        /// </summary>
        public ServiceResult WriteAttribute(ISystemContext context, uint attributeId, DataValue value)
        {
            if (value == null)
            {
                return StatusCodes.BadTypeMismatch;
            }
            // A variable's value skips the id, status and write-mask checks below;
            // WriteValueAttribute gets the whole DataValue, including its status and timestamps.
            if (attributeId == Attributes.Value && NodeClass == NodeClass.Variable)
            {
                return WriteValueAttribute(context, value);
            }
            if (!Attributes.IsValid(attributeId))
            {
                return StatusCodes.BadAttributeIdInvalid;
            }
            // Only a value may carry a status or timestamps.
            if (value.StatusCode != StatusCodes.Good ||
                value.SourceTimestamp != DateTimeUtc.MinValue ||
                value.ServerTimestamp != DateTimeUtc.MinValue)
            {
                return StatusCodes.BadWriteNotSupported;
            }
            Variant current = default;
            // This read only probes whether the node has the attribute: BadAttributeIdInvalid,
            // such as for a null Description, stops the write, while any other bad result is
            // ignored and the write goes on.
            ServiceResult supported = ReadNonValueAttribute(context, attributeId, ref current);
            if (supported.StatusCode == StatusCodes.BadAttributeIdInvalid)
            {
                return supported;
            }
            // The node-wide mask is checked first, so when both masks lack the bit the caller gets
            // BadNotWritable, not BadUserAccessDenied.
            AttributeWriteMask bit = GetWriteMaskBit(attributeId);
            if (bit == 0 || (WriteMask & bit) == 0)
            {
                return StatusCodes.BadNotWritable;
            }
            if ((UserWriteMask & bit) == 0)
            {
                return StatusCodes.BadUserAccessDenied;
            }
            // The Value branch is reached only by nodes that are not variables, where the base
            // WriteValueAttribute refuses it; other attributes get just the wrapped value, since
            // the status and timestamps were already checked.
            ServiceResult result = attributeId == Attributes.Value
                ? WriteValueAttribute(context, value)
                : WriteNonValueAttribute(context, attributeId, value.WrappedValue);
            if (ServiceResult.IsGood(result))
            {
                // Only a successful write marks the node as changed, and it is marked as a
                // non-value change even for the Value attribute.
                ChangeMasks |= NodeStateChangeMasks.NonValue;
            }
            return result;
        }

        /// <summary>
        /// Reads an attribute other than the value.
        /// </summary>
        protected virtual ServiceResult ReadNonValueAttribute(ISystemContext context, uint attributeId, ref Variant value)
        {
            // Each case returns at once; an id with no case gives BadAttributeIdInvalid, which
            // WriteAttribute also reads as the node lacking that attribute.
            switch (attributeId)
            {
                case Attributes.NodeId:
                    value = Variant.From(NodeId);
                    return ServiceResult.Good;
                case Attributes.NodeClass:
                    value = Variant.From((int)NodeClass);
                    return ServiceResult.Good;
                case Attributes.BrowseName:
                    value = Variant.From(BrowseName);
                    return ServiceResult.Good;
                case Attributes.DisplayName:
                    value = Variant.From(DisplayName);
                    return ServiceResult.Good;
                case Attributes.Description:
                    // A missing description is reported as an absent attribute, not as empty text.
                    if (Description.IsNull)
                    {
                        return StatusCodes.BadAttributeIdInvalid;
                    }
                    value = Variant.From(Description);
                    return ServiceResult.Good;
                case Attributes.WriteMask:
                    value = Variant.From((uint)WriteMask);
                    return ServiceResult.Good;
                case Attributes.UserWriteMask:
                    // The user mask is reported intersected with the node mask, so a user bit only
                    // appears when the node also allows it: WriteMask 6 and UserWriteMask 3 read
                    // as 2.
                    value = Variant.From((uint)(WriteMask & UserWriteMask));
                    return ServiceResult.Good;
                case Attributes.RolePermissions:
                case Attributes.UserRolePermissions:
                {
                    // Both permission attributes share this code and differ only in the stored
                    // array and the handler, which may replace the array or fail the read.
                    ArrayOf<RolePermissionType> permissions = attributeId == Attributes.RolePermissions ? RolePermissions : UserRolePermissions;
                    NodeAttributeEventHandler<ArrayOf<RolePermissionType>> handler =
                        attributeId == Attributes.RolePermissions ? OnReadRolePermissions : OnReadUserRolePermissions;
                    if (handler != null)
                    {
                        ServiceResult result = handler(context, this, ref permissions);
                        if (ServiceResult.IsBad(result))
                        {
                            return result;
                        }
                    }
                    // A null array, stored or set by the handler, is reported as an absent
                    // attribute.
                    if (permissions.IsNull)
                    {
                        return StatusCodes.BadAttributeIdInvalid;
                    }
                    value = Variant.FromStructure(permissions);
                    return ServiceResult.Good;
                }
                case Attributes.AccessRestrictions:
                {
                    // Being nullable lets the handler supply restrictions where none are stored,
                    // or clear them so the attribute reads as absent.
                    AccessRestrictionType? restrictions = AccessRestrictions;
                    if (OnReadAccessRestrictions != null)
                    {
                        ServiceResult result = OnReadAccessRestrictions(context, this, ref restrictions);
                        if (ServiceResult.IsBad(result))
                        {
                            return result;
                        }
                    }
                    if (restrictions == null)
                    {
                        return StatusCodes.BadAttributeIdInvalid;
                    }
                    // The enum is read out as its unsigned 16-bit number, the same form the write
                    // path accepts.
                    value = Variant.From((ushort)restrictions.Value);
                    return ServiceResult.Good;
                }
                default:
                    return StatusCodes.BadAttributeIdInvalid;
            }
        }

        /// <summary>
        /// Reads the value attribute; only variables and variable types have one.
        /// </summary>
        protected virtual ServiceResult ReadValueAttribute(
            ISystemContext context,
            ref Variant value,
            ref StatusCode statusCode,
            ref DateTimeUtc sourceTimestamp)
        {
            // Nodes without a value keep this default, so reads and probes of Value report the
            // attribute as absent.
            return StatusCodes.BadAttributeIdInvalid;
        }

        /// <summary>
        /// Reads the value attribute asynchronously.
        /// </summary>
        protected virtual ValueTask<ValueReadResult> ReadValueAttributeAsync(ISystemContext context, CancellationToken cancellationToken)
        {
            // The synchronous read is wrapped in an already completed task; subclasses with
            // asynchronous value handlers override this to await them.
            Variant value = default;
            StatusCode statusCode = StatusCodes.Good;
            DateTimeUtc timestamp = DateTimeUtc.MinValue;
            ServiceResult result = ReadValueAttribute(context, ref value, ref statusCode, ref timestamp);
            return new ValueTask<ValueReadResult>(new ValueReadResult(result, value, statusCode, timestamp));
        }

        /// <summary>
        /// Writes an attribute other than the value of a variable.
        /// </summary>
        protected virtual ServiceResult WriteNonValueAttribute(ISystemContext context, uint attributeId, Variant value)
        {
            switch (attributeId)
            {
                case Attributes.BrowseName:
                    // A value of the wrong type and a null browse name are both refused, since a
                    // node needs a browse name.
                    if (!value.TryGetValue(out QualifiedName browseName) || browseName.IsNull)
                    {
                        return StatusCodes.BadTypeMismatch;
                    }
                    BrowseName = browseName;
                    return ServiceResult.Good;
                case Attributes.DisplayName:
                case Attributes.Description:
                    // DisplayName and Description take the same type and differ only in the
                    // property they set.
                    if (!value.TryGetValue(out LocalizedText text))
                    {
                        return StatusCodes.BadTypeMismatch;
                    }
                    if (attributeId == Attributes.DisplayName)
                    {
                        DisplayName = text;
                    }
                    else
                    {
                        Description = text;
                    }
                    return ServiceResult.Good;
                case Attributes.WriteMask:
                case Attributes.UserWriteMask:
                    // The raw number is cast to the mask enum as it is, without checking which
                    // bits are set.
                    if (!value.TryGetValue(out uint mask))
                    {
                        return StatusCodes.BadTypeMismatch;
                    }
                    if (attributeId == Attributes.WriteMask)
                    {
                        WriteMask = (AttributeWriteMask)mask;
                    }
                    else
                    {
                        UserWriteMask = (AttributeWriteMask)mask;
                    }
                    return ServiceResult.Good;
                case Attributes.RolePermissions:
                    // The new array replaces the stored one, but OnReadRolePermissions still runs
                    // on every later read.
                    if (!value.TryGetValue(out ArrayOf<RolePermissionType> permissions))
                    {
                        return StatusCodes.BadTypeMismatch;
                    }
                    RolePermissions = permissions;
                    return ServiceResult.Good;
                case Attributes.AccessRestrictions:
                    if (!value.TryGetValue(out ushort restrictions))
                    {
                        // The number is cast to the enum unchecked, the reverse of the read path.
                        return StatusCodes.BadTypeMismatch;
                    }
                    AccessRestrictions = (AccessRestrictionType)restrictions;
                    return ServiceResult.Good;
                default:
                    // Ids with no case here, such as NodeId and NodeClass, are refused even when a
                    // write-mask bit allows them.
                    return StatusCodes.BadNotWritable;
            }
        }

        /// <summary>
        /// Writes the value attribute; only variables and variable types have one.
        /// </summary>
        protected virtual ServiceResult WriteValueAttribute(ISystemContext context, DataValue value)
        {
            // Nodes without a value keep this default and refuse the write with
            // BadAttributeIdInvalid.
            return StatusCodes.BadAttributeIdInvalid;
        }
    }

    /// <summary>
    /// The outcome of an asynchronous value read.
    /// </summary>
    public readonly record struct ValueReadResult(ServiceResult Result, Variant Value, StatusCode StatusCode, DateTimeUtc SourceTimestamp);
}
