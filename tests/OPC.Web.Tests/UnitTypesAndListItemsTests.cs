/*
 * Tests that start the web host on a free loopback port and request its pages over HTTP, keeping
 * the session in one cookie container per test. The checks cover page status, markup and the
 * unit-types file the page writes. Each test stops the host in a finally block and restores the
 * file or page it changed.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using OPC.Host;
using Xunit;

namespace OPC.Web.Tests
{
	/// <summary>The shipped ErrLog folder with its unit-types file, and the lists whose items stand in the markup.</summary>
	public partial class WebTests
	{
		private static WebHost StartHost(out int port)
		{
			// Binding to port 0 lets the system pick a free port; the probe is stopped so the host
			// can listen on that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return WebHost.Start(AppRoot, port);
		}

		/// <summary>Requests the page with the session's cookies; posts the form when one is given.</summary>
		private static string Send(CookieContainer cookies, int port, string page, string form, out HttpStatusCode status)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/" + page);
			request.CookieContainer = cookies;
			if (form != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] body = Encoding.UTF8.GetBytes(form);
				using (Stream stream = request.GetRequestStream())
					stream.Write(body, 0, body.Length);
			}
			HttpWebResponse response;
			// Error statuses such as 500 arrive as a WebException that carries the response, so
			// the catch turns them into a status the caller can assert.
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException ex) when (ex.Response is HttpWebResponse) { response = (HttpWebResponse)ex.Response; }
			using (response)
			{
				status = response.StatusCode;
				return new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();
			}
		}

		[Fact]
		public void UnitTypeManageAddsToTheShippedUnitTypesFile()
		{
			string file = Path.Combine(AppRoot, "ErrLog", "Rpt_unit_type.xml");
			// The original bytes are kept so the finally block can put back the file the page
			// appends to.
			byte[] shipped = File.ReadAllBytes(file);
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				string html = Send(cookies, port, "RptWebForms/PcRptUnitTypeManage.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				Assert.DoesNotContain("typeNameOld", html);

				// Post the page back with a name in the footer's box and its add button.
				StringBuilder form = new StringBuilder();
				// Each hidden field (such as the page state) is posted back, HTML-decoded from its
				// attribute and then URL-encoded.
				foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
					form.Append(hidden.Groups[1].Value).Append('=').Append(HttpUtility.UrlEncode(HttpUtility.HtmlDecode(hidden.Groups[2].Value))).Append('&');
				// The footer text box is found by its name ending in typeName_Input, since its
				// prefix depends on the grid's naming.
				form.Append(HttpUtility.UrlEncode(Regex.Match(html, "name=\"([^\"]+typeName_Input)\"").Groups[1].Value)).Append('=').Append(HttpUtility.UrlEncode("采油厂"));
				// The submit button is named by its label, and any value marks it as the button
				// that was pressed.
				form.Append('&').Append(HttpUtility.UrlEncode(Regex.Match(html, "<input type=\"submit\" name=\"([^\"]+)\" value=\"添加\"").Groups[1].Value)).Append("=1");
				html = Send(cookies, port, "RptWebForms/PcRptUnitTypeManage.aspx", form.ToString(), out status);
				Assert.Equal(HttpStatusCode.OK, status);
				Assert.Contains(">采油厂</span>", html);
				Assert.Contains("<unit_type>采油厂</unit_type>", File.ReadAllText(file));
			}
			finally
			{
				host.Stop();
				File.WriteAllBytes(file, shipped);
			}
		}

		[Fact]
		public void PumpDiagnosticReadsItsYearAndMonthListsAndStopsAtTheDatabase()
		{
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				// The post to Aspxfromasp sets up the session whose cookie the later requests
				// send.
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				Assert.Equal(HttpStatusCode.OK, status);

				string html = Send(cookies, port, "ProEngineerWebForms/Pc_Pump_Diagnostic.aspx", null, out status);
				// A 500 naming OleDb, with no NullReferenceException, shows the page read its
				// lists and failed only at the database call.
				Assert.Equal(HttpStatusCode.InternalServerError, status);
				Assert.Contains("OleDb is not implemented", html);
				Assert.DoesNotContain("NullReferenceException", html);
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void TestingPlanFooterOffersTheDrivingTypesAndEntityTypes()
		{
			// testingplan's own markup and row handlers, bound to one row instead of the plan query
			// (the database is absent: InitDropDown's query fails and leaves the table set here).
			string page = Path.Combine(AppRoot, "testingplan_footer.aspx");
			string markup = File.ReadAllText(Path.Combine(AppRoot, "testingplan.aspx"));
			// Before <html>, the script's OnLoad override fills dtDrivingTypeCode with one row
			// (code 11) and binds dg1 with its footer shown to a one-item array.
			File.WriteAllText(page, markup.Replace("<html>", "<script runat=\"server\">protected override void OnLoad(EventArgs e) {"
				+ " dtDrivingTypeCode = new System.Data.DataTable(); dtDrivingTypeCode.Columns.Add(\"code\"); dtDrivingTypeCode.Columns.Add(\"description\");"
				+ " dtDrivingTypeCode.Rows.Add(\"11\", \"水驱\"); dg1.ShowFooter = true; dg1.DataSource = new int[] { 1 }; dg1.DataBind(); }</script>\n<html>"));
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				string html = Send(cookies, port, "testingplan_footer.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				// The footer controls of the one-row grid carry the dg1_ctl02_ prefix; if that
				// prefix is absent, IndexOf returns -1 and Substring throws.
				string footer = html.Substring(html.IndexOf("dg1_ctl02_"));
				Assert.Matches("id=\"dg1_ctl02_ft_ddlDrivingTypeCode\">\\s*<option value=\"11\">水驱</option>\\s*</select>", footer);
				// The entity types are fixed in the markup, so three options are expected, with
				// the first one selected.
				Assert.Matches("id=\"dg1_ctl02_ft_ddlEntityType\">\\s*<option selected=\"selected\" value=\"1\">组织单元</option>\\s*"
					+ "<option value=\"2\">地质单元</option>\\s*<option value=\"3\">组合单元</option>", footer);
			}
			finally
			{
				host.Stop();
				// The generated page exists only for this test and is removed after it.
				File.Delete(page);
			}
		}
	}
}
