using System;

namespace WELBENEX.OpcUa.Server
{
    #region AlarmEnumConditionState Class
    #if (!OPCUA_EXCLUDE_AlarmEnumConditionState)
    /// <summary>
    /// Stores an instance of the AlarmType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    public class AlarmEnumConditionState : Opc.Ua.TripAlarmState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public AlarmEnumConditionState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(385u, "http://tempuri.org/UA/DPI/", namespaceUris);
        }
        #endregion
 

  public void UpdateDisplayEffectiveState(string displayenumtext,Opc.Ua.ISystemContext context)
        {
            _displayenumtext = displayenumtext;
            UpdateEffectiveState(context);
        }
        /// <summary>
        /// Updates the effective state of the condition
        /// </summary>
        protected override void UpdateEffectiveState(Opc.Ua.ISystemContext context)
        {
            if (!EnabledState.Id.Value)
            {
                base.UpdateEffectiveState(context);
            }
            else
            {

                System.Text.StringBuilder buffer = new System.Text.StringBuilder();

                string locale = null;

                // append the active state label.
                if (ActiveState.Value != null)
                {
                    locale = ActiveState.Value.Locale;

                    if (ActiveState.Id.Value)
                    {
                        if (ActiveState.EffectiveDisplayName != null && !Opc.Ua.LocalizedText.IsNullOrEmpty(ActiveState.EffectiveDisplayName.Value))
                        {
                            buffer.Append(ActiveState.EffectiveDisplayName.Value);
                        }
                        else
                        {
                            buffer.Append(ActiveState.Value);
                        }
                    }
                    else
                    {
                        buffer.Append(ActiveState.Value);
                    }
                }
  
                //display the suppressed or shelved state.
                Opc.Ua.LocalizedText suppressedOrShelved = null;

                if (SuppressedState != null)
                {
                    if (SuppressedState.Id == null)
                    {
                        SuppressedState.Id = new Opc.Ua.PropertyState<bool>(this);
                    }

                    if (SuppressedState.Id.Value)
                    {
                        suppressedOrShelved = SuppressedState.Value;
                    }
                }

                if (ShelvingState != null)
                {
                    if (ShelvingState.CurrentState == null)
                    {
                        ShelvingState.CurrentState = new Opc.Ua.FiniteStateVariableState(this);
                        ShelvingState.CurrentState.Id = new Opc.Ua.PropertyState<Opc.Ua.NodeId>(this);
                    }

                    if (ShelvingState.CurrentState.Id.Value != ObjectIds.ShelvedStateMachineType_Unshelved)
                    {
                        suppressedOrShelved = ShelvingState.CurrentState.Value;
                    }
                }

                if (suppressedOrShelved != null)
                {
                    buffer.Append(" | ");
                    buffer.Append(suppressedOrShelved);
                }

                // display the acknowledge state.
                Opc.Ua.LocalizedText acknowledgeState = null;

                if (ConfirmedState != null)
                {
                    if (ConfirmedState.Id == null)
                    {
                        ConfirmedState.Id = new Opc.Ua.PropertyState<bool>(this);
                    }

                    if (!ConfirmedState.Id.Value)
                    {
                        acknowledgeState = ConfirmedState.Value;
                    }
                }
	
                if (!AckedState.Id.Value)
                {
                    if (!AckedState.Id.Value)
                    {
                        acknowledgeState = AckedState.Value;
                    }
                }

                if (acknowledgeState != null)	
                {
                    buffer.Append(" | ");
                    buffer.Append(acknowledgeState);
                }
                         
                   if (!string.IsNullOrWhiteSpace(_displayenumtext))
                   {
                       buffer.Append(" | ");
                       buffer.Append(_displayenumtext);
                   }

                Opc.Ua.LocalizedText message = new Opc.Ua.LocalizedText(locale, buffer.ToString());
                SetEffectiveSubState(context, message, DateTime.MinValue);             
                
            }
        }


        public string Value = string.Empty;

        private string _displayenumtext = string.Empty;
        public bool IsPublish { get; set; }= false;
    }
    #endif
    #endregion
}
