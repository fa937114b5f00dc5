/*
 * Checks NodeId text parsing. Each identifier kind (numeric, string, GUID, opaque) round-trips
 * through Parse and ToString. An ExpandedNodeId carrying a namespace URI resolves to a namespace
 * index through a NamespaceTable. Malformed text throws ServiceResultException with
 * BadNodeIdInvalid.
 */
using System;

namespace Opc.Ua.Core.Tests
{
    public class NodeIdTests
    {
        [Theory]
        [InlineData("i=2253")]
        [InlineData("ns=2;s=Line 1/Pump")]
        [InlineData("ns=1;g=09087e75-8e5e-499b-954f-f2a9603db28a")]
        [InlineData("ns=3;b=AQID")]
        public void NodeIdTextFormRoundTrips(string text)
        {
            Assert.Equal(text, NodeId.Parse(text).ToString());
        }

        [Fact]
        public void ExpandedNodeIdResolvesItsNamespaceUri()
        {
            var value = ExpandedNodeId.Parse("svr=1;nsu=http://opcfoundation.org/UA/GDS/;i=141");
            Assert.Equal("svr=1;nsu=http://opcfoundation.org/UA/GDS/;i=141", value.ToString());
            Assert.True(value.IsAbsolute);

            var local = ExpandedNodeId.Parse("nsu=http://opcfoundation.org/UA/GDS/;i=141");
            var table = new NamespaceTable(["http://opcfoundation.org/UA/", "urn:a", "http://opcfoundation.org/UA/GDS/"]);
            // The GDS URI is the third entry of the table, index 2, so the local ExpandedNodeId
            // resolves to ns=2;i=141.
            Assert.Equal(new NodeId(141, 2), ExpandedNodeId.ToNodeId(local, table));
            // An empty table holds no matching URI, and with the fallback disabled the result is a
            // null NodeId instead of a guess.
            Assert.True(ExpandedNodeId.ToNodeId(local, new NamespaceTable(), useFallback: false).IsNull);
        }

        /// <summary>
        /// The cases are a non-numeric namespace index, a negative numeric identifier and an
        /// unknown identifier prefix.
        /// </summary>
        [Theory]
        [InlineData("ns=x;i=1")]
        [InlineData("i=-4")]
        [InlineData("q=1")]
        public void BadNodeIdTextIsRejectedWithItsStatusCode(string text)
        {
            var error = Assert.Throws<ServiceResultException>(() => NodeId.Parse(text));
            Assert.Equal(StatusCodes.BadNodeIdInvalid, error.StatusCode.Code);
        }
    }
}
