/*
 * Builds OPC UA node-state objects with fixed identifiers: six file-style methods (Close, Read,
 * Write, GetPosition, SetPosition, OpenWithMasks), the properties that hold their argument lists,
 * and a LastUpdateTime timestamp property. Each method factory constructs its method state first,
 * then calls the matching argument factories with that state as parent and attaches what they
 * return, so a parent must exist before its children are built. The forInstance flag is forwarded
 * unchanged down this chain, and for each node built here it decides whether ModellingRuleId 78 is
 * set. The only state these methods share is context.NamespaceUris, which turns each namespace URI
 * into an index and may be appended to while browse names are built.
 */
namespace Opc.Ua.Onboarding;

public static partial class OpcUaOnboardingExtensions
{
        /// <summary>
        /// Create a default instance of a object type browse name <i>Close</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new object type instance.</returns>
        internal static CloseMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method node gets identifier 1404 in the Onboarding namespace, while
            // MethodDeclarationId (11583), BrowseName and ReferenceTypeId resolve against the base
            // UA namespace. NodeId.Create looks each URI up in context.NamespaceUris, so the same
            // call can yield different numeric namespace indexes in servers whose tables differ.
            // NumericId repeats the NodeId's identifier and must be kept equal to it. Methods hang
            // off their parent through reference type 47, while every property in this file uses
            // 46.
            var instance = new CloseMethodState(parent)
            {
                SymbolicName = "Close",
                NodeId = NodeId.Create(1404, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(11583, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close"),
                NumericId = 1404,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // The argument property is built with this method as its parent and with the same
            // forInstance flag, so the property and the method follow one modelling-rule decision.
            // It has to run after the instance above exists, because that instance is passed in as
            // the parent.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close_InputArguments(context, instance, forInstance), false);

            // Only a type-level declaration (forInstance false) receives ModellingRuleId 78; when
            // forInstance is true the rule is left unset. new NodeId(78) is built without a
            // namespace URI, unlike every other id here, so it is not resolved through
            // context.NamespaceUris.
            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Creates a property whose value is an array of Argument structures; the
            // StructureBuilder type argument fits that structured value, whereas LastUpdateTime
            // below is created with VariantBuilder for a single timestamp.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // All properties in this file share TypeDefinitionId 68 from the base UA namespace;
            // only the ids, names and argument lists differ between them.
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            // Identifier 1405 directly follows its Close method's 1404, and NumericId on the next
            // line must repeat it. Changing one without the other leaves the node with two
            // disagreeing ids.
            instance.NodeId = NodeId.Create(1405, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1405;
            // BrowseName is qualified by the base UA namespace, not the Onboarding namespace that
            // holds the NodeId. GetIndexOrAppend adds that URI to context.NamespaceUris when it is
            // absent, so this line can grow the shared table.
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Argument-list properties get an empty localization key, unlike the method display
            // names, which carry keys such as FileType_Close_DisplayName.
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            // Reference type 46 links this property to the Close method; the method itself was
            // linked to its parent with 47.
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 declares a one-dimensional array, and ArrayDimensions {1} fixes its
            // length to the single Argument assigned below. Adding or removing an Argument means
            // changing this length too, as the two-entry lists for Read, Write and SetPosition use
            // {2}.
            instance.ValueRank = 1;
            instance.ArrayDimensions = new uint[] { 1 };
            // AccessLevel and UserAccessLevel of 1 set only bit 0; together with the zero
            // WriteMask and UserWriteMask, no attribute of this node is marked writable.
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The list holds one entry, FileHandle, whose DataType resolves id 7 in the base UA
            // namespace; ValueRank -1 marks it as a scalar. The position of each Argument in this
            // array is its position in the method call.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            // The Close factory forwards its own flag here, so a caller that invokes this factory
            // directly must pass the same value the method got, or the two nodes end up with
            // different modelling rules.
            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a object type browse name <i>Read</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new object type instance.</returns>
        internal static ReadMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Read uses identifiers 1406 for the method, 1407 for its inputs and 1408 for its
            // outputs, with declaration id 11585 in the base namespace. Like GetPosition and
            // OpenWithMasks, it gets both an input and an output argument property; Close, Write
            // and SetPosition get inputs only.
            var instance = new ReadMethodState(parent)
            {
                SymbolicName = "Read",
                NodeId = NodeId.Create(1406, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(11585, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read"),
                NumericId = 1406,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Input arguments (1407) are attached before output arguments (1408); both factories
            // receive this instance as parent and the same forInstance flag.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_InputArguments(context, instance, forInstance), false);
            instance.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_OutputArguments(context, instance, forInstance), false);


            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as the Close input list, but with identifier 1407 and two Argument
            // entries instead of one.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1407, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1407;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            // Length 2 matches the two entries below: FileHandle first, then Length, which is the
            // order of the call's inputs.
            instance.ArrayDimensions = new uint[] { 2 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // Length uses DataType id 6 while FileHandle uses id 7, so the two inputs are declared
            // with different types even though both are scalars (ValueRank -1).
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "Length",
                    DataType = NodeId.Create(6, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>OutputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The output list is a separate property from the input list, with its own identifier
            // 1408 and the browse name OutputArguments rather than InputArguments.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "OutputArguments";
            instance.NodeId = NodeId.Create(1408, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1408;
            instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            // One output entry, so the array length is 1.
            instance.ArrayDimensions = new uint[] { 1 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single output, Data, has DataType id 15; Write's Data input below uses the same
            // id, so data returned by Read and data passed to Write share one declared type.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "Data",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a object type browse name <i>Write</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new object type instance.</returns>
        internal static WriteMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Write uses identifier 1409 for the method and 1410 for its input list, with
            // declaration id 11588 in the base namespace. Its display name key follows the same
            // FileType prefix as Close and Read.
            var instance = new WriteMethodState(parent)
            {
                SymbolicName = "Write",
                NodeId = NodeId.Create(1409, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(11588, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write"),
                NumericId = 1409,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Only an input-argument property is attached; no OutputArguments property is created
            // for Write in this code.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments(context, instance, forInstance), false);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Built the same way as the Read input list, with identifier 1410 and a different
            // second argument.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1410, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1410;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            // Length 2 matches the two entries below: FileHandle first, then Data.
            instance.ArrayDimensions = new uint[] { 2 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // FileHandle again uses DataType id 7, and Data uses id 15, the same id as Read's Data
            // output.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "Data",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                // As with every factory here, the type-level case gets ModellingRuleId 78 and the
                // instance case leaves it unset.
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>LastUpdateTime</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // LastUpdateTime holds one timestamp rather than a list, so it is created with
            // VariantBuilder, sets ValueRank -1 and leaves ArrayDimensions unset.
            var instance = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "LastUpdateTime";
            // Identifier 1416 comes after SetPosition's 1414 and 1415; NumericId must again repeat
            // it.
            instance.NodeId = NodeId.Create(1416, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1416;
            instance.BrowseName = new QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Its display-name key has a TrustListType prefix, whereas the Close, Read, Write,
            // GetPosition and SetPosition methods use FileType keys.
            instance.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, "LastUpdateTime");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType id 294 from the base namespace, paired with ValueRank -1, declares a single
            // value rather than an array.
            instance.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            // Bit 0 only, as for the argument lists; with the zero write masks the property is not
            // marked writable.
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The value starts at DateTimeUtc.MinValue, so until something assigns a real time a
            // reader gets the smallest representable timestamp.
            instance.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a object type browse name <i>OpenWithMasks</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new object type instance.</returns>
        internal static OpenWithMasksMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // OpenWithMasks uses identifier 1419 for the method and 1420 for its input list, with
            // declaration id 12543 in the base namespace. Its display-name key uses the
            // TrustListType prefix, like LastUpdateTime.
            var instance = new OpenWithMasksMethodState(parent)
            {
                SymbolicName = "OpenWithMasks",
                NodeId = NodeId.Create(1419, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(12543, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, "OpenWithMasks"),
                NumericId = 1419,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // As in Read, the input list is attached first and the output list second, both built
            // with this instance as parent and the same forInstance flag.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, instance, forInstance), false);
            instance.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, instance, forInstance), false);


            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as the other input lists, with identifier 1420 and one Argument
            // entry.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1420, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1420;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            // One entry, Masks, so the array length is 1.
            instance.ArrayDimensions = new uint[] { 1 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // Masks is a scalar (ValueRank -1) with DataType id 7, the same id used for FileHandle
            // in the other lists. Unlike the other argument lists, no Specification value is
            // assigned to this property.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "Masks",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Builds the GetPosition method node: identifier 1411, declaration id 11590, input list
        /// 1412 and output list 1413. It follows the same order as Read (method first, then inputs,
        /// then outputs) and the same forInstance rule for ModellingRuleId 78.
        /// </summary>
        internal static GetPositionMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = new GetPositionMethodState(parent)
            {
                SymbolicName = "GetPosition",
                NodeId = NodeId.Create(1411, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(11590, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, "GetPosition"),
                NumericId = 1411,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Both argument factories take this instance as parent; the input list must exist
            // before the output list is attached only in the sense that the calls run in this
            // order, and each is built independently.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, instance, forInstance), false);
            instance.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, instance, forInstance), false);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as the Close input list, but with identifier 1412.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1412, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1412;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            instance.ArrayDimensions = new uint[] { 1 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The only input is FileHandle, a scalar with DataType id 7, so GetPosition takes one
            // value just like Close.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>OutputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The output list for GetPosition, identifier 1413, built the same way as Read's
            // output list.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "OutputArguments";
            instance.NodeId = NodeId.Create(1413, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1413;
            instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            instance.ArrayDimensions = new uint[] { 1 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single output, Position, is a scalar with DataType id 9; SetPosition's Position
            // input below uses the same id, so the value returned here and the value passed there
            // share one declared type.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "Position",
                    DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Builds the SetPosition method node: identifier 1414, declaration id 11593, and input
        /// list 1415. Like Close and Write, it gets only an input-argument property, and the
        /// forInstance flag decides whether ModellingRuleId 78 is set on the method and its input
        /// list.
        /// </summary>
        internal static SetPositionMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var instance = new SetPositionMethodState(parent)
            {
                SymbolicName = "SetPosition",
                NodeId = NodeId.Create(1414, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(11593, "http://opcfoundation.org/UA/", context.NamespaceUris),
                BrowseName = new QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty, "SetPosition"),
                NumericId = 1414,
                WriteMask = (AttributeWriteMask)0U,
                UserWriteMask = (AttributeWriteMask)0U,
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // The input list is built with this instance as parent and the same forInstance flag,
            // then attached; no output list is created for SetPosition.
            instance.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, instance, forInstance), false);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }

        /// <summary>
        /// Create a default instance of a data variable type browse name <i>InputArguments</i>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>The new data type instance.</returns>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as the other two-entry input lists, with identifier 1415.
            var instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1415, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1415;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0U;
            instance.UserWriteMask = (AttributeWriteMask)0U;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            // Length 2 matches the two entries below: FileHandle first, then Position.
            instance.ArrayDimensions = new uint[] { 2 };
            instance.AccessLevel = 1;
            instance.UserAccessLevel = 1;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // FileHandle uses DataType id 7 and Position uses id 9, the same ids as GetPosition's
            // input and output, so both methods use the same pair of declared types.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "Position",
                    DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    Description = LocalizedText.Null
                }
            }), false);
            instance.Specification = "Part5";

            if (!forInstance)
            {
                // The type-level case again gets ModellingRuleId 78, matching the SetPosition
                // method node that passed its flag down.
                instance.ModellingRuleId = new NodeId(78);
            }

            return instance;
        }
}
