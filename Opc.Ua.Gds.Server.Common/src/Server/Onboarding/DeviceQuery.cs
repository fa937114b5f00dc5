using System;

#nullable enable

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Represents a device that is onboarded with the GDS Server.
    /// </summary>
    /// <param name="ProductInstanceUri">The Product Instance URI of the device.</param>
    /// <param name="DcaApplicationId">The Application ID of the device's <see cref="OpcUa.CertificateGroupIds.DeviceCa"/>.</param>
    /// <param name="DcaCertificate">The current DCA certificate.</param>
    /// <param name="SoftwareStatus">Device software certificates are valid and current.</param>
    /// <param name="SoftwareRevision">The device revision date in ISO date format (YYYY-MM-DD).</param>
    /// <param name="Applications">Optional list of registered device applications.</param>
    public sealed record DeviceRegistrarDevice(
        string ProductInstanceUri,
        NodeId DcaApplicationId,
        ByteString DcaCertificate,
        bool SoftwareStatus,
        string SoftwareRevision,
        ArrayOf<DeviceRegistrarApplication> Applications)
    {
        /// <summary>
        /// The DCA certificate that is pending to replace the current one.
        /// </summary>
        public ByteString PendingDcaCertificate { get; init; }

        /// <summary>
        /// Whether the device is restricted to a single application.
        /// </summary>
        public bool IsSingletonRestricted { get; init; }
    }

    /// <summary>
    /// Represents an application that is onboarded with the GDS for a device.
    /// </summary>
    /// <param name="ApplicationId">The Application ID of the application.</param>
    /// <param name="ProtocolUri">The protocol URI supported by the application.</param>
    public sealed record DeviceRegistrarApplication(
        NodeId ApplicationId,
        string ProtocolUri)
    {
    }
}
