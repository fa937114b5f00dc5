using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace OPC.Host
{
	/// <summary>
	/// Serves the web application on 127.0.0.1: an HttpListener takes the requests and
	/// System.Web runs them in the application's domain, which ApplicationHost sets up.
	/// Usage: mono Host.exe [port] [application folder]; the folder defaults to the one above bin.
	/// </summary>
	public class WebHost : MarshalByRefObject
	{
		private HttpListener listener;

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8013;
			string root = args.Length > 1 ? Path.GetFullPath(args[1]) : Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
			Start(root, port);
			Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + port + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Starts serving the application folder on the port and returns the running host.</summary>
		public static WebHost Start(string root, int port)
		{
			WebHost host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", root);
			host.Listen("http://127.0.0.1:" + port + "/");
			return host;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>Runs in the application's domain: takes requests until Stop.</summary>
		public void Listen(string prefix)
		{
			listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			new Thread(delegate()
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = listener.GetContext(); }
					catch (HttpListenerException) { return; }
					catch (ObjectDisposedException) { return; }
					ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)); });
				}
			}) { IsBackground = true }.Start();
		}

		/// <summary>Stops taking requests and unloads the application's domain, so a stopped host no longer follows the folder's changes.</summary>
		public void Stop()
		{
			listener.Close();
			HttpRuntime.UnloadAppDomain();
		}
	}
}
