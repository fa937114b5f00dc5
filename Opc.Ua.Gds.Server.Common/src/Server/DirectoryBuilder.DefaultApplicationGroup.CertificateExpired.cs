namespace Opc.Ua.Gds.Server;

internal sealed partial class DirectoryBuilder
{
    internal sealed partial class CertificateGroupsBuilder
    {
        internal sealed partial class DefaultApplicationGroupBuilder
        {
            [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed partial class CertificateExpiredBuilder
            {
                private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateExpirationAlarmState> __node;

            #pragma warning disable CA1822
                public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateExpirationAlarmState> Builder
                {
                    get => __node;
                }

                public Opc.Ua.CertificateExpirationAlarmState Node
                {
                    get => __node.Node;
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ByteString> EventId
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.ByteString>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.EventId, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> EventType
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.EventType, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> SourceNode
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.SourceNode, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<string> SourceName
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<string>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.SourceName, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.DateTimeUtc> Time
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Time, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.DateTimeUtc> ReceiveTime
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.TimeZoneDataType> LocalTime
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.TimeZoneDataType>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.LocalTime, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> Message
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Message, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<ushort> Severity
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<ushort>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Severity, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> ConditionClassId
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConditionClassId, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> ConditionClassName
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConditionClassName, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> ConditionSubClassId
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConditionSubClassId, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.LocalizedText>> ConditionSubClassName
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.LocalizedText>>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConditionSubClassName, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<string> ConditionName
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<string>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConditionName, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> BranchId
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.BranchId, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<bool> Retain
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<bool>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Retain, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> EnabledState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.EnabledState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.StatusCode> Quality
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.StatusCode>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Quality, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<ushort> LastSeverity
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<ushort>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.LastSeverity, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> Comment
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Comment, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<string> ClientUserId
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<string>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ClientUserId, index));
                    }
                }

                public DisableMethodBuilder Disable
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new DisableMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Disable, index)));
                    }
                }

                public EnableMethodBuilder Enable
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new EnableMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Enable, index)));
                    }
                }

                public AddCommentMethodBuilder AddComment
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new AddCommentMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.AddComment, index)));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> AckedState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.AckedState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> ConfirmedState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ConfirmedState, index));
                    }
                }

                public AcknowledgeMethodBuilder Acknowledge
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new AcknowledgeMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Acknowledge, index)));
                    }
                }

                public ConfirmMethodBuilder Confirm
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new ConfirmMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Confirm, index)));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> ActiveState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ActiveState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.NodeId> InputNode
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.NodeId>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputNode, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> SuppressedState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.SuppressedState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> OutOfServiceState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutOfServiceState, index));
                    }
                }

                public ShelvingStateBuilder ShelvingState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new ShelvingStateBuilder(__node.Child<Opc.Ua.ShelvedStateMachineState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ShelvingState, index)));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<bool> SuppressedOrShelved
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<bool>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.SuppressedOrShelved, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<double> MaxTimeShelved
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<double>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.MaxTimeShelved, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<bool> AudibleEnabled
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<bool>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.AudibleEnabled, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ByteString> AudibleSound
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.ByteString>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.AudibleSound, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> SilenceState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.SilenceState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<double> OnDelay
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<double>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OnDelay, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<double> OffDelay
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<double>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OffDelay, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<bool> FirstInGroupFlag
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<bool>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.FirstInGroupFlag, index));
                    }
                }

                public FirstInGroupBuilder FirstInGroup
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new FirstInGroupBuilder(__node.Child<Opc.Ua.AlarmGroupState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.FirstInGroup, index)));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.LocalizedText> LatchedState
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<Opc.Ua.LocalizedText>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.LatchedState, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<double> ReAlarmTime
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<double>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ReAlarmTime, index));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<short> ReAlarmRepeatCount
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return __node.Variable<short>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.ReAlarmRepeatCount, index));
                    }
                }

                public SilenceMethodBuilder Silence
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new SilenceMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Silence, index)));
                    }
                }

                public SuppressMethodBuilder Suppress
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new SuppressMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Suppress, index)));
                    }
                }

                public Suppress2MethodBuilder Suppress2
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new Suppress2MethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Suppress2, index)));
                    }
                }

                public UnsuppressMethodBuilder Unsuppress
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new UnsuppressMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Unsuppress, index)));
                    }
                }

                public Unsuppress2MethodBuilder Unsuppress2
                {
                    get
                    {
                        var index = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa);
                        return new Unsuppress2MethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Unsuppress2, index)));
                    }
                }
            #pragma warning restore CA1822

                internal CertificateExpiredBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateExpirationAlarmState> node)
                {
                    __node = node ?? throw new System.ArgumentNullException(nameof(node));
                }
            }
        }
    }
}
