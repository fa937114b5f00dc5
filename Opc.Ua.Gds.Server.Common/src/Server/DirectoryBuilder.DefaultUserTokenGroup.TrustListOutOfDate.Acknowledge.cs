#nullable enable
#pragma warning disable 1591
#pragma warning disable BHE0001
#pragma warning disable BHE0002
#pragma warning disable BHE0003

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> ConfirmedState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("ConfirmedState", __idx));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AcknowledgeMethodBuilder Acknowledge
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AcknowledgeMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Acknowledge", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ConfirmMethodBuilder Confirm
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ConfirmMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Confirm", __idx)));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> ActiveState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("ActiveState", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.NodeId> InputNode
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.NodeId>(new global::Opc.Ua.QualifiedName("InputNode", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> SuppressedState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("SuppressedState", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> OutOfServiceState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("OutOfServiceState", __idx));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder ShelvingState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder(__node.Child<global::Opc.Ua.ShelvedStateMachineState>(new global::Opc.Ua.QualifiedName("ShelvingState", __idx)));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<bool> SuppressedOrShelved
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<bool>(new global::Opc.Ua.QualifiedName("SuppressedOrShelved", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> MaxTimeShelved
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<double>(new global::Opc.Ua.QualifiedName("MaxTimeShelved", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<bool> AudibleEnabled
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<bool>(new global::Opc.Ua.QualifiedName("AudibleEnabled", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.ByteString> AudibleSound
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.ByteString>(new global::Opc.Ua.QualifiedName("AudibleSound", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> SilenceState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("SilenceState", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> OnDelay
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<double>(new global::Opc.Ua.QualifiedName("OnDelay", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> OffDelay
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<double>(new global::Opc.Ua.QualifiedName("OffDelay", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<bool> FirstInGroupFlag
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<bool>(new global::Opc.Ua.QualifiedName("FirstInGroupFlag", __idx));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.FirstInGroupBuilder FirstInGroup
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.FirstInGroupBuilder(__node.Child<global::Opc.Ua.AlarmGroupState>(new global::Opc.Ua.QualifiedName("FirstInGroup", __idx)));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> LatchedState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("LatchedState", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> ReAlarmTime
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<double>(new global::Opc.Ua.QualifiedName("ReAlarmTime", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<short> ReAlarmRepeatCount
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<short>(new global::Opc.Ua.QualifiedName("ReAlarmRepeatCount", __idx));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.SilenceMethodBuilder Silence
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.SilenceMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Silence", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.SuppressMethodBuilder Suppress
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.SuppressMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Suppress", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Suppress2MethodBuilder Suppress2
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Suppress2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Suppress2", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.UnsuppressMethodBuilder Unsuppress
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.UnsuppressMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unsuppress", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Unsuppress2MethodBuilder Unsuppress2
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Unsuppress2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unsuppress2", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.RemoveFromServiceMethodBuilder RemoveFromService
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.RemoveFromServiceMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("RemoveFromService", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.RemoveFromService2MethodBuilder RemoveFromService2
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.RemoveFromService2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("RemoveFromService2", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.PlaceInServiceMethodBuilder PlaceInService
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.PlaceInServiceMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("PlaceInService", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.PlaceInService2MethodBuilder PlaceInService2
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.PlaceInService2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("PlaceInService2", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ResetMethodBuilder Reset
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.ResetMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Reset", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Reset2MethodBuilder Reset2
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.Reset2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Reset2", __idx)));
                        }
                    }
                    public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.GetGroupMembershipsMethodBuilder GetGroupMemberships
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return new global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.GetGroupMembershipsMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("GetGroupMemberships", __idx)));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.NodeId> NormalState
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.NodeId>(new global::Opc.Ua.QualifiedName("NormalState", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.NodeId> TrustListId
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.NodeId>(new global::Opc.Ua.QualifiedName("TrustListId", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.DateTimeUtc> LastUpdateTime
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<global::Opc.Ua.DateTimeUtc>(new global::Opc.Ua.QualifiedName("LastUpdateTime", __idx));
                        }
                    }
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> UpdateFrequency
                    {
                        get
                        {
                            ushort __idx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            return __node.Variable<double>(new global::Opc.Ua.QualifiedName("UpdateFrequency", __idx));
                        }
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class AcknowledgeMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        internal AcknowledgeMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AcknowledgeMethodBuilder OnCall(global::System.Action<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException(nameof(handler));
                            __node.OnCall(delegate(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {
                                if (__inputs.Count < 2) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString p0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText p1)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                handler(p0, p1);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultUserTokenGroupBuilder.TrustListOutOfDateBuilder.AcknowledgeMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException(nameof(handler));
                            __node.OnCall(async delegate(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {
                                if (__inputs.Count < 2) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString p0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText p1)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                await handler(p0, p1, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }
                }
            }
        }
    }
}
