/*
 * Checks service messages through the binary encoding. A ReadRequest written with its type's
 * encoding id must decode to an equal ReadRequest. A context whose array limit is below the
 * message's array length must refuse to decode it.
 */
namespace Opc.Ua.Core.Tests
{
    public class DataTypesTests
    {
        /// <summary>
        /// Every entry reads the same node and attribute. Only count varies, so the length of
        /// NodesToRead is what the limit test depends on.
        /// </summary>
        private static ReadRequest CreateReadRequest(int count)
        {
            var request = new ReadRequest { MaxAge = 100, TimestampsToReturn = TimestampsToReturn.Both };
            request.RequestHeader.RequestHandle = 7;
            var nodes = new ReadValueId[count];
            for (int ii = 0; ii < count; ii++)
            {
                nodes[ii] = new ReadValueId { NodeId = ObjectIds.Server, AttributeId = Attributes.BrowseName };
            }
            request.NodesToRead = nodes;
            return request;
        }

        [Fact]
        public void ServiceMessageRoundTripsThroughTheFactoryByItsBinaryEncodingId()
        {
            var context = new ServiceMessageContext(TelemetryContext.Null);
            ReadRequest request = CreateReadRequest(2);

            byte[] buffer = BinaryEncoder.EncodeMessage(request, context);

            // ReadRequest_Encoding_DefaultBinary (631) as a four-byte node id.
            Assert.Equal(new byte[] { 0x01, 0x00, 0x77, 0x02 }, buffer[..4]);
            // Passes IServiceRequest as the expected type, and the leading id selects ReadRequest.
            IEncodeable decoded = BinaryDecoder.DecodeMessage(buffer, typeof(IServiceRequest), context);
            Assert.IsType<ReadRequest>(decoded);
            Assert.True(request.IsEqual(decoded));
        }

        [Fact]
        public void DecoderRejectsAnArrayPastTheContextLimit()
        {
            byte[] buffer = BinaryEncoder.EncodeMessage(CreateReadRequest(3), new ServiceMessageContext(TelemetryContext.Null));
            // The buffer was encoded with three nodes and no limit. Decoding it with
            // MaxArrayLength 2 leaves NodesToRead one entry over the limit.
            var context = new ServiceMessageContext(TelemetryContext.Null) { MaxArrayLength = 2 };

            ServiceResultException exception = Assert.Throws<ServiceResultException>(
                () => BinaryDecoder.DecodeMessage(buffer, null, context));
            Assert.Equal(StatusCodes.BadEncodingLimitsExceeded, exception.StatusCode);
        }
    }
}
