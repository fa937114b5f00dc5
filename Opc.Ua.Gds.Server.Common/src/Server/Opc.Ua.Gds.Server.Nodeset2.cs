/*
 * Wraps fluent node builders for a certificate trust list that sits inside nested directory,
 * certificate-group and group builder classes, giving typed access to its child variables and
 * methods and binding handlers to its method calls. The trust list builder holds one inner node
 * builder and keeps no other state. Each child property finds its child by browse name in the OPC
 * UA base namespace, and each read of a property runs that lookup again. Method builders adapt a
 * raw call: their OnCall overloads check and unpack the positional Variant inputs, run the typed
 * handler, and return a status. Register a handler with OnCall on a method builder for that
 * handler to receive later calls of the method.
 */
#pragma warning disable 1591
#pragma warning disable CS8618

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server
{
    #region DirectoryBuilder Type
    /// <summary>
    /// A builder for a DirectoryType instance.
    /// </summary>
    internal sealed partial class DirectoryBuilder
    {
        #region CertificateGroupsBuilder Sub-Type
        /// <summary>
        /// A builder for a CertificateGroupFolderType instance.
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            #region DefaultHttpsGroupBuilder Sub-Type
            /// <summary>
            /// A builder for a CertificateGroupType instance.
            /// </summary>
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                #region CertificateExpiredBuilder Sub-Type
                /// <summary>
                /// A builder for a CertificateExpirationAlarmType instance.
                /// </summary>
                internal sealed partial class CertificateExpiredBuilder
                {
                    #region ShelvingStateBuilder Sub-Type
                    /// <summary>
                    /// A builder for a ShelvedStateMachineType instance.
                    /// </summary>
                    internal sealed partial class ShelvingStateBuilder
                    {
                        #region Unshelve2MethodBuilder Sub-Type
                        /// <summary>
                        /// A builder for a MethodState instance.
                        /// </summary>
                        internal sealed partial class Unshelve2MethodBuilder
                        {
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region TrustListBuilder Sub-Type
                /// <summary>
                /// A builder for a TrustListType instance.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class TrustListBuilder
                {
                    /// <summary>
                    /// The only state of the wrapper. Node, Builder and every child accessor read
                    /// through this field, so all of them act on the same underlying trust list
                    /// node.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.TrustListState> __node;

                    /// <summary>
                    /// Creates a new instance of the builder.
                    /// </summary>
                    internal TrustListBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.TrustListState> node)
                    {
                        // The null argument is rejected when the builder is constructed. Without
                        // this check, a null would surface later as a NullReferenceException at
                        // the first child or Node access, far from where it was passed in.
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <summary>
                    /// The builder for the node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.TrustListState> Builder => __node;

                    /// <summary>
                    /// The node being built.
                    /// </summary>
                    public global::Opc.Ua.TrustListState Node => __node.Node;

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<ulong> Size => __node.Variable<ulong>(new global::Opc.Ua.QualifiedName("Size", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<bool> Writable => __node.Variable<bool>(new global::Opc.Ua.QualifiedName("Writable", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<bool> UserWritable => __node.Variable<bool>(new global::Opc.Ua.QualifiedName("UserWritable", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<ushort> OpenCount => __node.Variable<ushort>(new global::Opc.Ua.QualifiedName("OpenCount", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<string> MimeType => __node.Variable<string>(new global::Opc.Ua.QualifiedName("MimeType", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<uint> MaxByteStringLength => __node.Variable<uint>(new global::Opc.Ua.QualifiedName("MaxByteStringLength", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.DateTimeUtc> LastModifiedTime => __node.Variable<global::Opc.Ua.DateTimeUtc>(new global::Opc.Ua.QualifiedName("LastModifiedTime", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenMethodBuilder Open => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Open", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseMethodBuilder Close => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Close", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.ReadMethodBuilder Read => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.ReadMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Read", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.WriteMethodBuilder Write => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.WriteMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Write", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.GetPositionMethodBuilder GetPosition => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.GetPositionMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("GetPosition", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.SetPositionMethodBuilder SetPosition => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.SetPositionMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("SetPosition", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));


                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.DateTimeUtc> LastUpdateTime => __node.Variable<global::Opc.Ua.DateTimeUtc>(new global::Opc.Ua.QualifiedName("LastUpdateTime", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> UpdateFrequency => __node.Variable<double>(new global::Opc.Ua.QualifiedName("UpdateFrequency", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> ActivityTimeout => __node.Variable<double>(new global::Opc.Ua.QualifiedName("ActivityTimeout", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<uint> DefaultValidationOptions => __node.Variable<uint>(new global::Opc.Ua.QualifiedName("DefaultValidationOptions", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenWithMasksMethodBuilder OpenWithMasks => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenWithMasksMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OpenWithMasks", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseAndUpdateMethodBuilder CloseAndUpdate => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseAndUpdateMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("CloseAndUpdate", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.AddCertificateMethodBuilder AddCertificate => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.AddCertificateMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("AddCertificate", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    /// <summary>
                    /// Creates a builder for a child node.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder RemoveCertificate => new DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder(
                        __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("RemoveCertificate", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                    #region AddCertificateMethodBuilder Sub-Type
                    /// <summary>
                    /// A builder for a MethodState instance.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AddCertificateMethodBuilder
                    {
                        /// <summary>
                        /// Inner builder for the AddCertificate method node. Both OnCall overloads
                        /// register their adapters on this builder, and Node reads through it.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        /// <summary>
                        /// Creates a new instance of the builder.
                        /// </summary>
                        internal AddCertificateMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // The null argument is rejected here, so every OnCall registration can
                            // assume a valid inner builder.
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The builder for the node.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The node being built.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous adapter that turns a raw call with a ByteString
                        /// and a bool into a typed handler call. The handler receives the
                        /// certificate bytes and the trusted flag, and no output arguments are
                        /// written. The method returns this, so a setup can chain further calls on
                        /// the same builder.
                        /// </summary>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.AddCertificateMethodBuilder OnCall(Action<global::Opc.Ua.ByteString, bool> handler)

                        {
                            // The null check runs eagerly, so a missing handler fails while the
                            // server is being set up and not on the first client call. A null
                            // handler caught only inside the adapter would fail on every call
                            // instead.
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }

                            // The node builder stores this lambda and runs it for each call of the
                            // method. Of its parameters, only the input list is read; the context,
                            // method, object id and output list are ignored.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // The count check has to come before indexing. With a single
                                // input, reading __inputs[1] would throw instead of returning a
                                // status. More than two inputs pass this check, and the extras are
                                // ignored: with three inputs, only the first two are read.
                                if (__inputs.Count < 2)
                                {
                                    // A missing argument ends the call here with
                                    // BadArgumentsMissing, and the handler is not invoked.
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                // The first input is bound to the certificate data, so the order
                                // of the inputs decides the meaning of each argument.
                                Variant __value0 = __inputs[0];
                                // TryGetValue reports false when the Variant cannot be read as a
                                // ByteString. In that case the out value is not used.
                                if (!__value0.TryGetValue(out global::Opc.Ua.ByteString certificateData))
                                {
                                    // A wrong type in the first input ends the call with
                                    // BadInvalidArgument. The status does not say which argument
                                    // failed, and the handler is not run.
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                // The second input is bound to the trusted flag. It is read only
                                // after the first input has converted successfully.
                                Variant __value1 = __inputs[1];
                                // The second input must be readable as a bool. Any other content
                                // fails this conversion.
                                if (!__value1.TryGetValue(out bool isTrustedCertificate))
                                {
                                    // Gives the same BadInvalidArgument result as a bad first
                                    // argument, so a caller cannot tell from the status alone
                                    // which input had the wrong type.
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                // The null-forgiving operator only quiets nullable analysis and
                                // adds no runtime check. Any exception the handler throws is not
                                // caught in this lambda.
                                handler(certificateData!, isTrustedCertificate);
                                // Good is returned only after the handler has returned normally,
                                // and the output list is left as it came in.
                                return ServiceResult.Good;
                            }
                            );

                            // Returning the same builder lets a setup chain another call on it
                            // after this registration.
                            return this;
                        }

                        /// <summary>
                        /// Asynchronous overload for handlers that perform I/O. The handler gets
                        /// the same two typed arguments plus the call's cancellation token, and it
                        /// runs the same validation as the synchronous form.
                        /// </summary>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.AddCertificateMethodBuilder OnCall(Func<global::Opc.Ua.ByteString, bool, CancellationToken, ValueTask> handler)

                        {
                            // The null check runs eagerly here as well, so a bad registration
                            // fails at setup and not during a client call.
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }

                            // This lambda is async, so even the early validation failures are
                            // returned as a completed awaitable result. The __ct parameter is the
                            // token that is later passed on to the handler.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // The same count rule applies as in the synchronous form: fewer
                                // than two inputs is rejected before any index is read, and extra
                                // inputs are ignored.
                                if (__inputs.Count < 2)
                                {
                                    // Returns BadArgumentsMissing before any await, so the handler
                                    // never starts.
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                // The first input is the certificate data, matching the position
                                // used by the synchronous overload.
                                Variant __value0 = __inputs[0];
                                // The first input must convert to a ByteString; otherwise the call
                                // is rejected.
                                if (!__value0.TryGetValue(out global::Opc.Ua.ByteString certificateData))
                                {
                                    // On a type mismatch the call ends with BadInvalidArgument,
                                    // and the handler is not awaited.
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                // The second input is the trusted flag, again read by its position
                                // in the list.
                                Variant __value1 = __inputs[1];
                                // The flag must convert to a bool for the call to go on.
                                if (!__value1.TryGetValue(out bool isTrustedCertificate))
                                {
                                    // Rejected with the same status as the first argument, so the
                                    // status gives no per-argument detail.
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                // The token is passed through so a cancelled call can stop the
                                // handler. ConfigureAwait(false) lets the continuation resume
                                // without the captured synchronization context. Good is reached
                                // only if the awaited task completes without throwing.
                                await handler(certificateData!, isTrustedCertificate, __ct).ConfigureAwait(false);
                                // Success carries no output values, matching a method that only
                                // takes inputs.
                                return ServiceResult.Good;
                            }
                            );

                            // Returns this so the asynchronous registration can be chained like
                            // the synchronous one.
                            return this;
                        }
                    }
                    #endregion

                    #region CloseMethodBuilder Sub-Type
                    /// <summary>
                    /// A builder for a MethodState instance.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class CloseMethodBuilder
                    {
                        /// <summary>
                        /// Inner builder for the Close method node, used by OnCall and by the Node
                        /// property.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        /// <summary>
                        /// Creates a new instance of the builder.
                        /// </summary>
                        internal CloseMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // The null argument is rejected at construction so OnCall can rely on
                            // a valid inner builder.
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The builder for the node.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The node being built.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Adapts a Close call that takes one file handle into a typed handler
                        /// call. The handler gets the handle as a uint, and no outputs are
                        /// produced. The method returns this, so further calls can be chained on
                        /// the builder.
                        /// </summary>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseMethodBuilder OnCall(Action<uint> handler)

                        {
                            // A null handler is rejected at registration time, not left to fail on
                            // every client call.
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }

                            // The stored lambda runs once per client call, and only the input list
                            // is read.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // The count is checked before indexing. With zero inputs the call
                                // ends here, and any inputs after the first are ignored: with two
                                // inputs, only the first is read.
                                if (__inputs.Count < 1)
                                {
                                    // The handler is not called when the handle argument is
                                    // missing.
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                // The first input is bound to the file handle.
                                Variant __value0 = __inputs[0];
                                // The handle must be readable as a uint for the call to reach the
                                // handler.
                                if (!__value0.TryGetValue(out uint fileHandle))
                                {
                                    // A handle of the wrong type ends the call with
                                    // BadInvalidArgument.
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                // The handle is passed as it was received, so deciding what to do
                                // with an unknown or stale handle is left to the handler. An
                                // exception from the handler is not caught here.
                                handler(fileHandle);
                                // Good is returned only when the handler returns normally, and the
                                // output list is not touched.
                                return ServiceResult.Good;
                            }
                            );

                            // Returns the same builder so a setup can keep chaining calls on it.
                            return this;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
