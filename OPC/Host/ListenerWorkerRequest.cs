/*
 * Adapts one HttpListener request to System.Web's worker request so that
 * HttpRuntime.ProcessRequest can run it. Request data is read straight from the listener context.
 * The response is buffered: SendStatus and the header calls store values in fields, and the body
 * builds up in a memory stream. Nothing reaches the client until EndOfRequest copies status,
 * headers, length and body to the HttpListenerResponse and closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace OPC.Host
{
	/// <summary>
	/// One HttpListener request as System.Web sees it. The response is gathered and sent when
	/// the request ends, with its status, headers and length.
	/// </summary>
	internal class ListenerWorkerRequest : SimpleWorkerRequest
	{
		private readonly HttpListenerContext context;
		/// <summary>
		/// Holds the whole response body; its final length becomes ContentLength64 in EndOfRequest.
		/// </summary>
		private readonly MemoryStream body = new MemoryStream();
		/// <summary>
		/// Stays 200 OK when SendStatus is never called.
		/// </summary>
		private int status = 200;
		private string statusText = "OK";
		/// <summary>
		/// Keeps headers in the order they are sent, with one entry per call, so a repeated name
		/// stays repeated.
		/// </summary>
		private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

		/// <summary>
		/// The base gets the path without its leading slash and the query without its '?', so
		/// /app/page.aspx?id=3 gives app/page.aspx and id=3. Output goes to TextWriter.Null because
		/// the response goes to the body buffer.
		/// </summary>
		public ListenerWorkerRequest(HttpListenerContext context)
			: base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
		{
			this.context = context;
		}

		// The whole path names the file: no path info after it.
		public override string GetUriPath() { return Uri.UnescapeDataString(context.Request.Url.AbsolutePath); }
		public override string GetFilePath() { return GetUriPath(); }
		public override string GetPathInfo() { return ""; }
		public override string GetFilePathTranslated()
		{
			// Maps the unescaped URI onto the application folder, so /a/b.aspx under /srv/app
			// becomes /srv/app/a/b.aspx.
			return Path.Combine(GetAppPathTranslated(), GetUriPath().TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
		}

		public override string GetHttpVerbName() { return context.Request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + context.Request.ProtocolVersion; }
		public override string GetRawUrl() { return context.Request.RawUrl; }
		public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return context.Request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }

		public override string GetKnownRequestHeader(int index)
		{
			return context.Request.Headers[GetKnownRequestHeaderName(index)];
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return context.Request.Headers[name];
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> unknown = new List<string[]>();
			foreach (string name in context.Request.Headers.AllKeys)
			{
				// A negative index means the name has no fixed slot among the known headers.
				if (GetKnownRequestHeaderIndex(name) < 0)
					unknown.Add(new string[] { name, context.Request.Headers[name] });
			}
			return unknown.ToArray();
		}

		public override byte[] GetPreloadedEntityBody()
		{
			if (!context.Request.HasEntityBody)
				return null;
			MemoryStream posted = new MemoryStream();
			// Reads the entire input into memory, so a large upload is held in full.
			context.Request.InputStream.CopyTo(posted);
			return posted.ToArray();
		}

		public override bool IsEntireEntityBodyIsPreloaded() { return true; }

		public override void SendStatus(int statusCode, string statusDescription)
		{
			status = statusCode;
			statusText = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			body.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				byte[] data = new byte[length];
				// Writes only as many bytes as this single Read returned, which can be fewer than
				// length.
				body.Write(data, 0, file.Read(data, 0, data.Length));
			}
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Left empty: the buffered body is sent only in EndOfRequest.
		/// </summary>
		public override void FlushResponse(bool finalFlush)
		{
		}

		public override void EndOfRequest()
		{
			HttpListenerResponse response = context.Response;
			response.StatusCode = status;
			response.StatusDescription = statusText;
			foreach (KeyValuePair<string, string> header in headers)
			{
				switch (header.Key.ToLowerInvariant())
				{
					// These are skipped because the length is set from the buffer below and the
					// listener handles the connection.
					case "content-length":
					case "transfer-encoding":
					case "connection":
					case "keep-alive":
						break;
					case "content-type":
						// Content-Type is set through the property rather than through
						// Headers.Add.
						response.ContentType = header.Value;
						break;
					default:
						response.Headers.Add(header.Key, header.Value);
						break;
				}
			}
			response.ContentLength64 = body.Length;
			body.WriteTo(response.OutputStream);
			// Close sends the response and ends it, so the context is finished after this.
			response.Close();
		}
	}
}
