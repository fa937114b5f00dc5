using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;

#nullable enable warnings
#pragma warning disable 1591
namespace Opc.Ua.Gds.Server
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class OPCUAGDSNamespaceMetadataBuilder(INodeBuilder<NamespaceMetadataState> node)
    {
        public INodeBuilder<NamespaceMetadataState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

        public NamespaceMetadataState Node => Builder.Node;

        // Child Properties

        public IVariableBuilder<string> NamespaceUri
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<string>(new QualifiedName("NamespaceUri", ns));
            }
        }

        public IVariableBuilder<string> NamespaceVersion
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<string>(new QualifiedName("NamespaceVersion", ns));
            }
        }

        public IVariableBuilder<DateTimeUtc> NamespacePublicationDate
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<DateTimeUtc>(new QualifiedName("NamespacePublicationDate", ns));
            }
        }

        public IVariableBuilder<bool> IsNamespaceSubset
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<bool>(new QualifiedName("IsNamespaceSubset", ns));
            }
        }

        public IVariableBuilder<ArrayOf<IdType>> StaticNodeIdTypes
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<ArrayOf<IdType>>(new QualifiedName("StaticNodeIdTypes", ns));
            }
        }

        public IVariableBuilder<ArrayOf<string>> StaticNumericNodeIdRange
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<ArrayOf<string>>(new QualifiedName("StaticNumericNodeIdRange", ns));
            }
        }

        public IVariableBuilder<string> StaticStringNodeIdPattern
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<string>(new QualifiedName("StaticStringNodeIdPattern", ns));
            }
        }

        public NamespaceFileBuilder NamespaceFile
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new NamespaceFileBuilder(Builder.Child<AddressSpaceFileState>(new QualifiedName("NamespaceFile", ns)));
            }
        }

        public IVariableBuilder<ArrayOf<RolePermissionType>> DefaultRolePermissions
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<ArrayOf<RolePermissionType>>(new QualifiedName("DefaultRolePermissions", ns));
            }
        }

        public IVariableBuilder<ArrayOf<RolePermissionType>> DefaultUserRolePermissions
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<ArrayOf<RolePermissionType>>(new QualifiedName("DefaultUserRolePermissions", ns));
            }
        }

        public IVariableBuilder<ushort> DefaultAccessRestrictions
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<ushort>(new QualifiedName("DefaultAccessRestrictions", ns));
            }
        }

        public IVariableBuilder<uint> ConfigurationVersion
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<uint>(new QualifiedName("ConfigurationVersion", ns));
            }
        }

        public IVariableBuilder<string> ModelVersion
        {
            get
            {
                ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return Builder.Variable<string>(new QualifiedName("ModelVersion", ns));
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class NamespaceFileBuilder(INodeBuilder<AddressSpaceFileState> node)
        {
            public INodeBuilder<AddressSpaceFileState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

            public AddressSpaceFileState Node => Builder.Node;

            // Child Properties

            public IVariableBuilder<ulong> Size
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<ulong>(new QualifiedName("Size", ns));
                }
            }

            public IVariableBuilder<bool> Writable
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<bool>(new QualifiedName("Writable", ns));
                }
            }

            public IVariableBuilder<bool> UserWritable
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<bool>(new QualifiedName("UserWritable", ns));
                }
            }

            public IVariableBuilder<ushort> OpenCount
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<ushort>(new QualifiedName("OpenCount", ns));
                }
            }

            public IVariableBuilder<string> MimeType
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<string>(new QualifiedName("MimeType", ns));
                }
            }

            public IVariableBuilder<uint> MaxByteStringLength
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<uint>(new QualifiedName("MaxByteStringLength", ns));
                }
            }

            public IVariableBuilder<DateTimeUtc> LastModifiedTime
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return Builder.Variable<DateTimeUtc>(new QualifiedName("LastModifiedTime", ns));
                }
            }

            // Methods

            public OpenMethodBuilder Open
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new OpenMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Open", ns)));
                }
            }

            public CloseMethodBuilder Close
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new CloseMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Close", ns)));
                }
            }

            public ReadMethodBuilder Read
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new ReadMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Read", ns)));
                }
            }

            public WriteMethodBuilder Write
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new WriteMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Write", ns)));
                }
            }

            public GetPositionMethodBuilder GetPosition
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new GetPositionMethodBuilder(Builder.Child<MethodState>(new QualifiedName("GetPosition", ns)));
                }
            }

            public SetPositionMethodBuilder SetPosition
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new SetPositionMethodBuilder(Builder.Child<MethodState>(new QualifiedName("SetPosition", ns)));
                }
            }

            public ExportNamespaceMethodBuilder ExportNamespace
            {
                get
                {
                    ushort ns = Builder.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                    return new ExportNamespaceMethodBuilder(Builder.Child<MethodState>(new QualifiedName("ExportNamespace", ns)));
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class CloseMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public CloseMethodBuilder OnCall(System.Action<uint> handler) // fileHandle
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required argument 'fileHandle' (UInt32): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        handler(fileHandle);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public CloseMethodBuilder OnCall(System.Func<uint, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler) // fileHandle
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required argument 'fileHandle' (UInt32): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        await handler(fileHandle, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class ExportNamespaceMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public ExportNamespaceMethodBuilder OnCall(System.Action handler) // No arguments.
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // No arguments.
                        handler();
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public ExportNamespaceMethodBuilder OnCall(System.Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler) // No arguments.
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // No arguments.
                        await handler(__ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class GetPositionMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public GetPositionMethodBuilder OnCall(System.Func<uint, ulong> handler) // fileHandle; position
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required argument 'fileHandle' (UInt32): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        ulong position = handler(fileHandle);
                        __outputs[0] = Variant.From(position);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public GetPositionMethodBuilder OnCall(System.Func<uint, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask<ulong>> handler) // fileHandle; position
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required argument 'fileHandle' (UInt32): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        ulong position = await handler(fileHandle, __ct).ConfigureAwait(false);
                        __outputs[0] = Variant.From(position);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class OpenMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public OpenMethodBuilder OnCall(System.Func<byte, uint> handler) // mode; fileHandle
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required argument 'mode' (Byte): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out byte mode))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        uint fileHandle = handler(mode);
                        __outputs[0] = Variant.From(fileHandle);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public OpenMethodBuilder OnCall(System.Func<byte, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask<uint>> handler) // mode; fileHandle
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required argument 'mode' (Byte): 
                        if (__inputs.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out byte mode))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        uint fileHandle = await handler(mode, __ct).ConfigureAwait(false);
                        __outputs[0] = Variant.From(fileHandle);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class ReadMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public ReadMethodBuilder OnCall(System.Func<uint, int, ByteString> handler) // fileHandle; length; data
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'length' (Int32): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out int length))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        ByteString data = handler(fileHandle, length);
                        __outputs[0] = Variant.From(data);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public ReadMethodBuilder OnCall(System.Func<uint, int, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask<ByteString>> handler) // fileHandle; length; data
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'length' (Int32): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out int length))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        ByteString data = await handler(fileHandle, length, __ct).ConfigureAwait(false);
                        __outputs[0] = Variant.From(data);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class SetPositionMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public SetPositionMethodBuilder OnCall(System.Action<uint, ulong> handler) // fileHandle; position
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'position' (UInt64): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out ulong position))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        handler(fileHandle, position);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public SetPositionMethodBuilder OnCall(System.Func<uint, ulong, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler) // fileHandle; position
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'position' (UInt64): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out ulong position))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        await handler(fileHandle, position, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class WriteMethodBuilder(INodeBuilder<MethodState> node)
            {
                public INodeBuilder<MethodState> Builder { get; } = node ?? throw new System.ArgumentNullException(nameof(node));

                public MethodState Node => Builder.Node;

                public WriteMethodBuilder OnCall(System.Action<uint, ByteString> handler) // fileHandle; data
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'data' (ByteString): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out ByteString data))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        handler(fileHandle, data);
                        return ServiceResult.Good;
                    });
                    return this;
                }

                public WriteMethodBuilder OnCall(System.Func<uint, ByteString, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler) // fileHandle; data
                {
                    if (handler == null)
                    {
                        throw new System.ArgumentNullException(nameof(handler));
                    }

                    Builder.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        // Required arguments 'fileHandle' (UInt32) and 'data' (ByteString): 
                        if (__inputs.Count < 2)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!__inputs[0].TryGetValue(out uint fileHandle))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        if (!__inputs[1].TryGetValue(out ByteString data))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }

                        // No output arguments.
                        await handler(fileHandle, data, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                    return this;
                }
            }
        }
    }
}
