/*
 * Requires implementers to expose a settable node manager and target NodeId.
 */
using Opc.Ua;

namespace Opc.Ua.Server
{
    public interface IDataHubAggregateCalculator
    { 
        INodeManager NodeManger { get; set; } 
        NodeId TargetNodeId { get; set; }
    }
}
