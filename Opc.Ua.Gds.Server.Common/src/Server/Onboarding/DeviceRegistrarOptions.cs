using System.Collections.Generic;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// The settings of the device registrar: the managers it tells devices about and the products
    /// whose devices it onboards.
    /// </summary>
    public class DeviceRegistrarOptions
    {
        /// <summary>The managers returned by GetManagers.</summary>
        public IList<DeviceRegistrarManagerOptions> Managers { get; set; } = new List<DeviceRegistrarManagerOptions>();

        /// <summary>The products whose devices are onboarded; devices of other products are refused.</summary>
        public IList<DeviceRegistrarProductOptions> Products { get; set; } = new List<DeviceRegistrarProductOptions>();
    }

    /// <summary>
    /// A manager a device is told about.
    /// </summary>
    public class DeviceRegistrarManagerOptions
    {
        /// <summary>The name of the manager.</summary>
        public string? Name { get; set; }

        /// <summary>Whether the device must use the manager.</summary>
        public bool IsRequired { get; set; }

        /// <summary>What the manager is for.</summary>
        public string? PurposeUri { get; set; }

        /// <summary>The protocol the manager is reached with.</summary>
        public string? ProtocolUri { get; set; }

        /// <summary>The endpoints of the manager.</summary>
        public IList<string> EndpointUrls { get; set; } = new List<string>();
    }

    /// <summary>
    /// A product, as named by the tickets of its devices, and how its devices are onboarded.
    /// </summary>
    public class DeviceRegistrarProductOptions
    {
        /// <summary>The manufacturer named by the tickets.</summary>
        public string? ManufacturerName { get; set; }

        /// <summary>The model named by the tickets.</summary>
        public string? ModelName { get; set; }

        /// <summary>The product URI of the device applications.</summary>
        public string? ProductUri { get; set; }

        /// <summary>The software revisions onboarded as they are; none means any revision.</summary>
        public IList<string> SoftwareRevisions { get; set; } = new List<string>();

        /// <summary>The name of the manager that updates a device whose revision is not listed.</summary>
        public string? SoftwareUpdateManager { get; set; }

        /// <summary>The protocols of the applications a device may manage; none means no managed applications.</summary>
        public IList<string> ManagedProtocolUris { get; set; } = new List<string>();
    }
}
