#pragma warning disable 0618, 0219
namespace Opc.Ua.Gds.Server
{

    using System;
    using Opc.Ua;
    using Opc.Ua.Server;
    using Opc.Ua.Server.Fluent;

    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class TrustListBuilder
                {
                    internal sealed partial class RemoveCertificateMethodBuilder
                    {
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder OnCall(System.Action<string, bool> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out string p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out bool p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(p0, p1);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }

                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder OnCall(System.Func<string, bool, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out string p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out bool p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(p0, p1, __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SetPositionMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;

                        internal SetPositionMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }

                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        public Opc.Ua.MethodState Node => __node.Node;

                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.SetPositionMethodBuilder OnCall(System.Action<uint, ulong> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out uint p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out ulong p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(p0, p1);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }

                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.SetPositionMethodBuilder OnCall(System.Func<uint, ulong, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out uint p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out ulong p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(p0, p1, __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class WriteMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;

                        internal WriteMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }

                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        public Opc.Ua.MethodState Node => __node.Node;

                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.WriteMethodBuilder OnCall(System.Action<uint, Opc.Ua.ByteString> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out uint p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out Opc.Ua.ByteString p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(p0, p1);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }

                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListBuilder.WriteMethodBuilder OnCall(System.Func<uint, Opc.Ua.ByteString, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(new Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!((Opc.Ua.Variant)__inputs[0]).TryGetValue(out uint p0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!((Opc.Ua.Variant)__inputs[1]).TryGetValue(out Opc.Ua.ByteString p1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(p0, p1, __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }
                }

                [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.TrustListOutOfDateAlarmState> __node;

                    internal TrustListOutOfDateBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.TrustListOutOfDateAlarmState> node)
                    {
                        __node = node ?? throw new System.ArgumentNullException(nameof(node));
                    }

                    public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.TrustListOutOfDateAlarmState> Builder => __node;
                    public Opc.Ua.TrustListOutOfDateAlarmState Node => __node.Node;

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ByteString> EventId
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.ByteString>(new Opc.Ua.QualifiedName("EventId", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> EventType
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName("EventType", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> SourceNode
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName("SourceNode", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<string> SourceName
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<string>(new Opc.Ua.QualifiedName("SourceName", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.DateTimeUtc> Time
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName("Time", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.DateTimeUtc> ReceiveTime
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName("ReceiveTime", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.TimeZoneDataType> LocalTime
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.TimeZoneDataType>(new Opc.Ua.QualifiedName("LocalTime", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> Message
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName("Message", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<ushort> Severity
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<ushort>(new Opc.Ua.QualifiedName("Severity", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> ConditionClassId
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName("ConditionClassId", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> ConditionClassName
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName("ConditionClassName", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> ConditionSubClassId
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>(new Opc.Ua.QualifiedName("ConditionSubClassId", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.LocalizedText>> ConditionSubClassName
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.LocalizedText>>(new Opc.Ua.QualifiedName("ConditionSubClassName", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<string> ConditionName
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<string>(new Opc.Ua.QualifiedName("ConditionName", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> BranchId
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName("BranchId", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<bool> Retain
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<bool>(new Opc.Ua.QualifiedName("Retain", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> EnabledState
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName("EnabledState", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.StatusCode> Quality
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.StatusCode>(new Opc.Ua.QualifiedName("Quality", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<ushort> LastSeverity
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<ushort>(new Opc.Ua.QualifiedName("LastSeverity", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> Comment
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName("Comment", namespaceIndex1));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<string> ClientUserId
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<string>(new Opc.Ua.QualifiedName("ClientUserId", namespaceIndex1));
                        }
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.DisableMethodBuilder Disable
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.DisableMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("Disable", namespaceIndex1)));
                        }
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.EnableMethodBuilder Enable
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.EnableMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("Enable", namespaceIndex1)));
                        }
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AddCommentMethodBuilder AddComment
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AddCommentMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("AddComment", namespaceIndex1)));
                        }
                    }

                    public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> AckedState
                    {
                        get
                        {
                            ushort namespaceIndex1 = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName("AckedState", namespaceIndex1));
                        }
                    }
                }
            }
        }
    }
}
