using System;
using System.Security.Cryptography.X509Certificates;
namespace Opc.Ua.Client
{

	/// <summary>
	/// A static class that defines overridable factory functions used by the library.
	/// It is a single place to modify most parts of the library's runtime behavior by injecting replacement funcs
    /// when the application starts.
	/// </summary>
	public static class ObjectFactory
	{
		/// <summary>
		/// The static constructor runs once, before the first access to any member, so every
		/// property already holds a working default when application startup code reads or replaces
		/// it. A replacement assigned later affects only objects created after the assignment.
		/// </summary>
		static ObjectFactory()
		{
			// Each property has a public setter and no null check, so assigning null makes every
			// later creation through that property throw a NullReferenceException.
			NewMonitoredItem0 = () => new MonitoredItem();
			NewMonitoredItem1 = template => new MonitoredItem(template);
			NewMonitoredItem2 = (template, copyEventHandlers) => new MonitoredItem(template, copyEventHandlers);
            // The default is a plain constructor call with no shared state, so each call returns a
            // new object.
            NewSubscription0 = () => new Subscription();
            NewSubscription2 = (template, copyEventHandlers) => new Subscription(template, copyEventHandlers);
			// The default passes copyEventHandlers straight through, so whether handlers are
			// copied from the template is decided by the caller and by the Session constructor,
			// not here.
			NewSession3 = (channel, template, copyEventHandlers) => new Session(channel, template, copyEventHandlers);
			// The channel argument is passed unchanged to the Session constructor, including when
			// it is null. A replacement function must accept a null channel, because the
			// documentation says a channel is then created from the endpoint.
			NewSession4 = (channel, configuration, endpoint, clientCertificate) => new Session(channel, configuration, endpoint, clientCertificate);
		}

        /// <summary>
        /// Returns a new MonitoredItem created with the default constructor
        /// </summary>
        public static Func<MonitoredItem> NewMonitoredItem0 { get; set; }

        /// <summary>
        /// Returns a new Subscription created with the default constructor
        /// </summary>
        public static Func<Subscription> NewSubscription0 { get; set; }

		/// <summary>
		/// Returns a new MonitoredItem created with given template monitored item</summary>
		/// <param name="template">template monitored item</param>
		public static Func<MonitoredItem, MonitoredItem> NewMonitoredItem1 { get; set; }

		/// <summary>
		/// Returns a new MonitoredItem created with given template monitored item and specified cloning flag</summary>
		/// <param name="template">template monitored item</param>
		/// <param name="copyEventHandlers">flag to copy template event handlers to the cloned item</param>
		public static Func<MonitoredItem, bool, MonitoredItem> NewMonitoredItem2 { get; set; }

		/// <summary>
		/// Returns a new Subscription created with given template subscription and specified cloning flag</summary>
		/// <param name="template">template subscription</param>
		/// <param name="copyEventHandlers">flag to copy template event handlers to the cloned subscription</param>
		public static Func<Subscription, bool, Subscription> NewSubscription2 { get; set; }

		/// <summary>
		/// The <see cref="Session"/> factory function. Creates a <see cref="Session"/> from a communication channel and a template session.
		/// </summary>
		/// <param name="channel">The channel to use for communication.</param>
		/// <param name="template">The template session providing required parameters for new session.</param>
		/// <param name="copyEventHandlers">The flag controlling whether the new session is initialized with the same event handlers as the template.</param>
		public static Func<ITransportChannel, Session, bool, Session> NewSession3 { get; set; }

		/// <summary>
		/// The <see cref="Session"/> factory function. Creates a <see cref="Session"/> from a communication channel and the required parameters.
		/// Creates a <see cref="Session"/> from a communication channel originated from an endpoint
		/// and an endpoint description. It also specifies the application configuration instance and the client certificate.
		/// </summary>
		/// <param name="channel">The channel to use for communication. If this parameter is null a channel is created using the endpoint.</param>
		/// <param name="configuration">The configuration for the client application.</param>
		/// <param name="endpoint">The endpoint defining the connection to use.</param>
		/// <param name="clientCertificate">The certificate to use for the client.</param>
		public static Func<ITransportChannel, ApplicationConfiguration, ConfiguredEndpoint, X509Certificate2, Session> NewSession4 { get; set; }
	}
}
