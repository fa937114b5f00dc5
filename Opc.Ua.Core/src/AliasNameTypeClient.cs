using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;

#pragma warning disable CS1591, CS8625

namespace Opc.Ua
{
    #region AliasNameType Class
    /// <summary>
    /// Stores an instance of the AliasNameType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class AliasNameTypeClient : BaseObjectTypeClient
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AliasNameTypeClient"/> class.
        /// </summary>
        public AliasNameTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }
        #endregion
    }
    #endregion
}
