/*
 * Runs certificate commands in a separate console process. The public entry point decides whether
 * elevation is needed. It then publishes the commands as a remoting object over an IPC channel and
 * starts the console with a URI that points at that object. The private overload starts the
 * process, waits for it to exit and turns the outcome into an exit code, and it always unregisters
 * the channel. HttpAccessHolder adds an endpoint to the published holder, and IPEndPointMessage
 * carries that endpoint as a serializable address and port.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Net;

namespace Opc.Ua.Configuration
{
	/// <summary>
	/// A class that executes certificate commands in an external process.
	/// </summary>
	public class ConfigurationExecutor
	{
		/// <summary>
		/// Gets the name of the console.
		/// </summary>
		/// <value>The name of the process.</value>
		public static readonly string ProcessName = "Opc.Ua.ConfigurationConsole.exe";

		/// <summary>
		/// The channel name.
		/// </summary>
		private static readonly string m_channelName = "Configuration";
		
		/// <summary>
		/// Executes the commands.
		/// </summary>
		/// <param name="commands">The commands.</param>
		/// <returns></returns>
		public static int ExecuteExternal(IList<CertificateCommand> commands)
		{
			// Elevation is requested once any command targets a store of type "Windows". Otherwise
			// it stays false, including for an empty list.
			bool isAdmin = false;

			foreach (CertificateCommand command in commands)
			{
				if (command.StoreId.StoreType == "Windows")
				{
					isAdmin = true;
					break;
				}
			}

			return ExecuteExternal(commands, isAdmin);
		}

		/// <summary>
		/// Executes the commands.
		/// </summary>
		/// <param name="commands">The commands.</param>
		/// <param name="isAdmin">if set to <c>true</c> the command is run with Administrator privilege.</param>
		/// <returns></returns>
		public static int ExecuteExternal(IList<CertificateCommand> commands, bool isAdmin)
		{
			// An empty list returns 0 before any channel is created or any process is started.
			if (commands.Count == 0)
			{
				return 0;
			}

			string objectUri = "Certificates";

			// export the certificate commands to the process that will do the actual work.
			CertificateHolder holder = new CertificateHolder();

			foreach (CertificateCommand command in commands)
			{
				if (command.StoreId.StoreType == "Directory")
				{
					// Directory store paths are converted to absolute form before the commands are
					// handed to the other process.
					command.StoreId.StorePath = Utils.GetAbsoluteDirectoryPath(command.StoreId.StorePath, false, false, true);
				}

				holder.Commands.Add(command);
			}

			// join the security group.
			Hashtable properties = new Hashtable();
			properties["name"] = m_channelName;
			properties["portName"] = m_channelName;
			// Only members of the group with this SID may connect. The SID is translated to an
			// account name because this channel property takes a name.
			properties["authorizedGroup"] = SidToUser("S-1-5-32-545");

			// create the server channel.
			BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
			// Low restricts which types the formatter will deserialize from incoming calls.
			provider.TypeFilterLevel = TypeFilterLevel.Low;

			// create a sever channel.
			IpcServerChannel channel = new IpcServerChannel(properties, provider);
			// The channel is registered for the whole process. The private overload unregisters it
			// in its finally block, whatever the outcome.
			ChannelServices.RegisterChannel(channel, false);

			// register the remoting object.
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(CertificateHolder), objectUri, WellKnownObjectMode.Singleton);
			// Marshal publishes this populated instance under objectUri, so clients reach these
			// commands rather than a newly created singleton.
			RemotingServices.Marshal(holder, objectUri, typeof(CertificateHolder));

			try
			{
				// The console locates the holder through this URI, so the channel name and
				// objectUri must match the values registered above.
				return ExecuteExternal(channel, "--certmng -uri ipc://" + m_channelName + "/" + objectUri, isAdmin);
			}
			finally
			{
				// This runs only after the private overload has returned, which is after the
				// process has exited or failed to start.
				RemotingServices.Disconnect(holder);
			}
		}
		
		/// <summary>
		/// Converts a SID to a username.
		/// </summary>
		/// <param name="sid">The SID.</param>
		/// <returns>The username for SID.</returns>
		private static string SidToUser(string sid)
		{
			return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).ToString();
		}
		
		/// <summary>
		/// Executes the specified command.
		/// </summary>
		private static int ExecuteExternal(IpcServerChannel channel, string arguments, bool isAdmin)
		{
			int exitCode = 0;

			ProcessStartInfo info = new ProcessStartInfo();
			
			// set the executable name.
			info.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, ProcessName);

			// set the arguments
			info.Arguments = arguments;

			// run elevated.
			if (isAdmin)
			{
				// The runas verb is only set when the major OS version is at least 6. Otherwise
				// the process starts without it.
				if (Environment.OSVersion.Version.Major >= 6)
				{
	                info.Verb = "runas";
				}
			}

			info.CreateNoWindow = true;

			try
			{ 
				// call the registration process and wait for it to exit.
				Process process = new Process();
				process.StartInfo = info;
				process.Start();
				// Blocks with no timeout until the console exits.
				process.WaitForExit();

				exitCode = process.ExitCode;

				if (exitCode != 0)
				{
					Utils.Trace(Utils.TraceMasks.Error, "Command execution failed. ExitCode=" + process.ExitCode + ",arguments=" + arguments);
				}

				process.Close();
			}
			catch (Exception e)
			{ 
				// A COMException's error code becomes the result, and any other exception gives
				// -1. The early return still runs the finally block.
				COMException ce = e as COMException;

				if (ce != null)
				{
					exitCode = ce.ErrorCode;
					return exitCode;
				}

				exitCode = -1;
			}
			finally
			{ 
				ChannelServices.UnregisterChannel(channel);
			}

			return exitCode;
		}
	}

	/// <summary>
	/// Contains the set of application certificates to update.
	/// </summary>
	public class HttpAccessHolder : CertificateHolder
	{
		public HttpAccessHolder()
		{
			// EndPoint starts out non-null, so its address and port can be set directly.
			EndPoint = new IPEndPointMessage();
		}

		/// <summary>
		/// Gets or sets the HTTP endpoint to associate with the certificate.
		/// </summary>
		public IPEndPointMessage EndPoint { get; set; }

		public void SetEndPoint(IPEndPoint endpoint)
		{
			// A null endpoint or address leaves the current EndPoint unchanged.
			if (endpoint == null)
			{
				return;
			}

			SetEndPoint(endpoint.Address, endpoint.Port);
		}

		public void SetEndPoint(IPAddress address, int port)
		{
			if (address == null)
			{
				return;
			}

			SetEndPoint(address.ToString(), port);
		}

		public void SetEndPoint(string address, int port)
		{
			// EndPoint is recreated here if it was set to null through the property.
			if (EndPoint == null)
			{
				EndPoint = new IPEndPointMessage();
			}

			EndPoint.Address = address;
			EndPoint.Port = port;
		}
	}

	/// <summary>
	/// Stores an IP address and port.
	/// </summary>
	[Serializable]
	public class IPEndPointMessage
	{
		public string Address { get; set; }
		public int Port { get; set; }
	}

	/// <summary>
	/// The action to perform on the certificate store.
	/// </summary>
	public enum CertificateCommandAction
	{
		Add,
		Delete
	}
}
