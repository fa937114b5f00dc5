/*
 * Exercises the web application's pages end to end. Most tests start a WebHost on a free loopback
 * port over the application folder, send HTTP requests, and check the status and the returned HTML
 * or headers. Others build an in-process HttpContext with an empty session and call page or
 * configuration code directly. Tests that need a logged-in user first post the hand-off form to
 * Aspxfromasp.aspx and then reuse the same CookieContainer, so later requests carry that session
 * cookie. Every hosted test stops its host in a finally block, and tests that write files into the
 * application folder delete them there too.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using OPC.Host;
using OPC.Utility;
using TWSBLogic.Entity;
using Xunit;

namespace OPC.Web.Tests
{
	public partial class WebTests
	{
		/// <summary>
		/// Computed once, when the class is first used; every test that starts a host or reads page
		/// markup resolves its paths against it.
		/// </summary>
		private static readonly string AppRoot = FindAppRoot();

		/// <summary>
		/// Walks up from the test binary folder through its parents until one contains an OPC
		/// folder, then returns OPC/src inside it. If no ancestor has such a folder, Parent
		/// eventually returns null and the next FullName access throws, which fails the type
		/// initializer.
		/// </summary>
		private static string FindAppRoot()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "OPC")))
				dir = dir.Parent;
			return Path.Combine(dir.FullName, "OPC", "src");
		}

		/// <summary>A request context with an empty session, as the pages see it.</summary>
		private static HttpSessionState NewSession()
		{
			// The request URL only has to be well formed. The response writes into a StringWriter
			// that no test reads.
			HttpContext context = new HttpContext(new HttpRequest("Test.aspx", "http://127.0.0.1/Test.aspx", ""), new HttpResponse(new StringWriter()));
			// An in-process session with id "test", a 20-minute timeout, the new-session flag set,
			// cookie mode and not read-only. Its items start empty.
			HttpSessionStateContainer session = new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
				20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
			// Attaching the container is what gives context.Session a value.
			SessionStateUtility.AddHttpSessionStateToContext(context, session);
			// Config's properties take no arguments, yet their values change with the session, so
			// the code reads the session through the ambient context. That is why Current is set
			// here. It stays set after the call returns.
			HttpContext.Current = context;
			return context.Session;
		}

		/// <summary>
		/// Returns the response body for any HTTP status. On success, status is OK. When the server
		/// answers with an error status, the body and status of the WebException's response are
		/// returned instead of the exception. Failures without an HTTP response, such as a refused
		/// connection, still propagate.
		/// </summary>
		private static string Get(int port, string page, out HttpStatusCode status)
		{
			try
			{
				using (WebClient client = new WebClient())
				{
					// Assigned before the download because an out parameter must be set on every
					// return path; the catch block overwrites it.
					status = HttpStatusCode.OK;
					return client.DownloadString("http://127.0.0.1:" + port + "/" + page);
				}
			}
			catch (WebException ex) when (ex.Response is HttpWebResponse)
			{
				status = ((HttpWebResponse)ex.Response).StatusCode;
				return new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
			}
		}

		[Fact]
		public void HostRendersPagesAndIPageStopsWithoutLogin()
		{
			// Port 0 makes the OS pick a free port. The probe is stopped at once so WebHost can
			// bind the same number.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// The host serves the application folder on that port until Stop runs in the finally
			// block.
			WebHost host = WebHost.Start(AppRoot, port);
			try
			{
				HttpStatusCode status;
				// KeepAlive.aspx needs no login, so it shows that the host compiles and renders a
				// page, including its form tag.
				string html = Get(port, "KeepAlive.aspx", out status);
				Assert.Equal(HttpStatusCode.OK, status);
				Assert.Contains("<form method=\"post\" action=\"KeepAlive.aspx\" id=\"Form1\">", html);

				// No hand-off came first, so the session holds no user. The page fails with status
				// 500, and the error text appears in the body.
				html = Get(port, "RightsPage.aspx", out status);
				Assert.Equal(HttpStatusCode.InternalServerError, status);
				Assert.Contains("用户信息不存在", html);
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void IPageBuildsUserFromPortalLogin()
		{
			// NewSession also sets HttpContext.Current, and the asserts below read back through
			// this same session object.
			HttpSessionState session = NewSession();
			TWUser portalUser = new TWUser();
			portalUser.UserID = 42;
			portalUser.LoginUserName = "zhang";
			portalUser.CurrentWorkspace.ID = "OPC";
			// TWUSER is the key under which the portal's user is stored. Page_Load turns it into a
			// UserInfo under User and the workspace id under SessionSpace.
			session["TWUSER"] = portalUser;

			// Outside a hosted application Mono cannot construct a Page, so the page's Load
			// handler runs on an instance made without its constructor.
			IPage page = (IPage)FormatterServices.GetUninitializedObject(typeof(IPage));
			// Page_Load is non-public, so it is called by reflection with the page itself as
			// sender.
			typeof(IPage).GetMethod("Page_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });

			UserInfo user = (UserInfo)session["User"];
			// The numeric UserID 42 comes back as the string "42".
			Assert.Equal("42", user.UserID);
			Assert.Equal("zhang", user.UserName);
			Assert.Equal("OPC", user.WksID);
			// SessionSpace is the same key Config uses to choose a connection entry.
			Assert.Equal("OPC", session["SessionSpace"]);
		}

		[Fact]
		public void ConfigReadsTheWorkspacesConnection()
		{
			// A temporary XML file with two connection entries, A and B. Each has its own TWS and
			// EDM connection strings and OPCID.
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "<ConnectionConfig>"
				+ "<connection name=\"A\"><twsname>A</twsname><twsconnstr>tws-a</twsconnstr><edmname>E</edmname><edmconnstr>edm-a</edmconnstr><OPCID>1</OPCID></connection>"
				+ "<connection name=\"B\"><twsname>B</twsname><twsconnstr>tws-b</twsconnstr><edmname>E</edmname><edmconnstr>edm-b</edmconnstr><OPCID>2</OPCID></connection>"
				+ "</ConnectionConfig>");
			// ConfigPath is static, so the original value is saved and restored in finally to keep
			// other tests unaffected.
			string savedPath = Config.ConfigPath;
			try
			{
				Config.ConfigPath = path;
				// Workspace B selects the entry named B, which gives edm-b, tws-b and OPCID "2".
				NewSession()["SessionSpace"] = "B";
				Assert.Equal("edm-b", Config.EDMConnStr);
				Assert.Equal("tws-b", Config.TWSConnStr);
				Assert.Equal("2", Config.OPCID);

				// A workspace with no matching entry yields an empty string rather than an
				// exception.
				HttpContext.Current.Session["SessionSpace"] = "C";
				Assert.Equal("", Config.EDMConnStr);
			}
			finally
			{
				Config.ConfigPath = savedPath;
				File.Delete(path);
			}
		}

		[Fact]
		public void DataTransferShowsWithoutDbfFiles()
		{
			// The DBF folder of Web.config does not exist here, so the file list is empty.
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				// Logs in as user 1 in workspace OPC; the session cookie lands in cookies, which
				// the next request sends.
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				string html = Send(cookies, port, "DBFDataTransfer/DataTransfer.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				// Only the presence of the DBF drop-down is checked, since its list is empty.
				Assert.Contains("id=\"ddlDBF\"", html);
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void RightsPageShowsNoConnectionStrings()
		{
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				// The hand-off must succeed first, or RightsPage would fail for lack of a user.
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				Assert.Equal(HttpStatusCode.OK, status);

				string html = Send(cookies, port, "RightsPage.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				// The page lists the user's OrgIDs, but no text shaped like a connection string,
				// with Data Source= as the marker checked.
				Assert.Contains("OrgIDs: ", html);
				Assert.DoesNotContain("Data Source=", html);
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void ShowLogShowsTheLogFileAsText()
		{
			string name = "showlog-test.log";
			string path = Path.Combine(AppRoot, "ErrLog", name);
			// Written into ErrLog under the application folder, which must already exist. The text
			// holds an ampersand, a less-than sign and a CRLF, all of which need encoding.
			File.WriteAllText(path, "ny=202401 & count<3 failed\r\nnext line");
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				// No login is done here; fName names a file inside ErrLog.
				string html = Get(port, "ShowLog.aspx?fName=" + name, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				// The file text must come back HTML-encoded: & becomes &amp;, < becomes &lt;, and
				// the CRLF becomes <br>.
				Assert.Contains("ny=202401 &amp; count&lt;3 failed<br>next line", html);
			}
			finally
			{
				host.Stop();
				File.Delete(path);
			}
		}

		/// <summary>Posts the form back with the page's hidden fields and returns the response as sent, not redirected.</summary>
		private static byte[] PostBack(CookieContainer cookies, int port, string page, string html, string fields, out WebHeaderCollection headers)
		{
			// Starts from the caller's fields, then appends every hidden input the pattern finds.
			// Each value is HTML-decoded as rendered and URL-encoded again. __EVENTTARGET is
			// skipped so that only the caller's value is posted.
			StringBuilder form = new StringBuilder(fields);
			// The pattern matches only inputs written with double quotes and with type, name, id
			// and value in that order.
			foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				if (hidden.Groups[1].Value != "__EVENTTARGET")
					form.Append('&').Append(hidden.Groups[1].Value).Append('=').Append(HttpUtility.UrlEncode(HttpUtility.HtmlDecode(hidden.Groups[2].Value)));
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/" + page);
			request.Method = "POST";
			// Auto-redirect is off so that a redirect's Location header can be read rather than
			// followed.
			request.AllowAutoRedirect = false;
			request.CookieContainer = cookies;
			request.ContentType = "application/x-www-form-urlencoded";
			byte[] body = Encoding.UTF8.GetBytes(form.ToString());
			using (Stream stream = request.GetRequestStream())
				stream.Write(body, 0, body.Length);
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (MemoryStream bytes = new MemoryStream())
			{
				// Headers are kept before the response is disposed. The body is returned as raw
				// bytes so the caller can decode it with the charset the response declares.
				headers = response.Headers;
				response.GetResponseStream().CopyTo(bytes);
				return bytes.ToArray();
			}
		}

		[Fact]
		public void ProMoniDateLinkPassesTheChosenUnitToTheDailyPage()
		{
			// Pc_Pro_Moni's own markup and grid command, with its lists and one row of the 19 cells
			// its header handler sets up, filled here instead of from the database.
			string page = Path.Combine(AppRoot, "pc_pro_moni_link.aspx");
			string markup = File.ReadAllText(Path.Combine(AppRoot, "WebForms", "Pc_Pro_Moni.aspx"));
			// Saves a copy of Pc_Pro_Moni.aspx in the app root. The copy gives lbtRQ the command
			// name Button_RQ and the text 2024-03-01, and inserts a server script before <html>.
			// On the first request only, that script fills both drop-downs, selects K1, and binds
			// dg1 to a single empty row of 18 columns.
			File.WriteAllText(page, markup.Replace("<asp:LinkButton id=\"lbtRQ\" runat=\"server\" />", "<asp:LinkButton id=\"lbtRQ\" runat=\"server\" CommandName=\"Button_RQ\" Text=\"2024-03-01\" />")
				.Replace("<html>", "<script runat=\"server\">protected override void OnLoad(EventArgs e) { if (IsPostBack) return;"
				+ " ddlOrgKuang.Items.Add(\"all\"); ddlOrgKuang.Items.Add(\"K1\"); ddlOrgKuang.SelectedValue = \"K1\"; ddlOrgDui.Items.Add(\"all\");"
				+ " System.Data.DataTable t = new System.Data.DataTable(); for (int i = 0; i < 18; i++) t.Columns.Add(); t.Rows.Add(t.NewRow()); dg1.DataSource = t; dg1.DataBind(); }</script>\n<html>"));
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				// The first GET renders the grid with the date link in it.
				string html = Send(cookies, port, "pc_pro_moni_link.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				// Takes the target of the first __doPostBack call, whether its quote is rendered
				// as ' or &#39;. The capture stops at the next quote or ampersand.
				string link = Regex.Match(html, "__doPostBack\\((?:'|&#39;)([^'&]+)").Groups[1].Value;
				WebHeaderCollection headers;
				// Posting that target with K1 selected fires the grid command. The answer is a
				// redirect, which PostBack does not follow.
				PostBack(cookies, port, "pc_pro_moni_link.aspx", html, "__EVENTTARGET=" + HttpUtility.UrlEncode(link) + "&ddlOrgKuang=K1&ddlOrgDui=all", out headers);
				// Date comes from the link text and OrgID from the selected unit, with level 0.
				Assert.Contains("Pc_Pro_Moni_Daily.aspx?Level=0&Date=2024-03-01&OrgID=K1", headers["Location"]);
			}
			finally
			{
				host.Stop();
				File.Delete(page);
			}
		}

		[Fact]
		public void ShenPiWordDownloadMatchesItsHeaders()
		{
			// The report check page's own markup and Word button, with the checked text set here.
			string page = Path.Combine(AppRoot, "shenpi_word.aspx");
			string markup = File.ReadAllText(Path.Combine(AppRoot, "ShenPi", "default.aspx"));
			// The copy's OnLoad stores a fixed Chinese text in Session["PrintStr"] on every
			// request, so the Word download has known content.
			File.WriteAllText(page, markup.Replace("<html>", "<script runat=\"server\">protected override void OnLoad(EventArgs e) { Session[\"PrintStr\"] = \"老井转注累积增液\"; }</script>\n<html>"));
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				string html = Send(cookies, port, "shenpi_word.aspx", null, out status);
				Assert.Equal(HttpStatusCode.OK, status);
				WebHeaderCollection headers;
				// Posting a field named word marks that button as the one clicked, and the
				// response body is the download.
				byte[] body = PostBack(cookies, port, "shenpi_word.aspx", html, "word=", out headers);
				// The body is decoded with the charset from Content-Type, so the text check passes
				// only if the header matches the bytes. A missing charset leaves an empty name,
				// which GetEncoding rejects.
				string charset = Regex.Match(headers["Content-Type"], "charset=([^;]+)").Groups[1].Value;
				Assert.Contains("老井转注累积增液", Encoding.GetEncoding(charset).GetString(body));
				// Repeated identical Content-Disposition values collapse to one under Distinct and
				// pass. Two differing values, or a missing header, fail.
				Assert.Single(headers.GetValues("Content-Disposition").Distinct());
			}
			finally
			{
				host.Stop();
				File.Delete(page);
			}
		}

		[Fact]
		public void GetContrlDataRunsItsQueryOnlyAfterLogin()
		{
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				// The form names a target list and carries a SELECT statement for the page to run.
				string form = "OBJ=ddlOrg&SQL=" + HttpUtility.UrlEncode("select org_id, org_name from pc_organization");
				string html = Send(cookies, port, "RptWebForms/GetContrlData.aspx", form, out status);
				Assert.Contains("用户信息不存在", html);
				// Without login, the page must stop before any query; the OleDb message is the
				// sign that a query was attempted.
				Assert.DoesNotContain("OleDb is not implemented", html);

				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				html = Send(cookies, port, "RptWebForms/GetContrlData.aspx", form, out status);
				// After login, the same request reaches the query, which ends in the OleDb message
				// under this host.
				Assert.Contains("OleDb is not implemented", html);
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void PagesRunNoRequestWithoutLogin()
		{
			int port;
			WebHost host = StartHost(out port);
			try
			{
				string save = "SQL=" + HttpUtility.UrlEncode("update pc_rpt_item_event set remarks = null where rpt_id = '0000000022'");
				// Each pair is a page path without its extension, plus an optional form body.
				// SaveData gets an update statement, and the other pages get no body.
				foreach (string[] page in new string[][] { new string[] { "RptWebForms/SaveData", save }, new string[] { "NewF/WebForms/pc_pro_well_hot_washing_frame2", null },
					new string[] { "NewF/WebForms/pc_pump_diagnostic_frame2", null }, new string[] { "NewF/WebForms/pc_pump_para_adjust_record", null } })
				{
					HttpStatusCode status;
					// A new CookieContainer for each page means no session from an earlier request
					// is carried over.
					string html = Send(new CookieContainer(), port, page[0] + ".aspx", page[1], out status);
					Assert.Contains("用户信息不存在", html);
					Assert.DoesNotContain("OleDb is not implemented", html);
				}
			}
			finally
			{
				host.Stop();
			}
		}

		[Fact]
		public void AHandOffWithoutWorkspaceLeavesOtherSessionsTheirConnections()
		{
			int port;
			WebHost host = StartHost(out port);
			try
			{
				HttpStatusCode status;
				CookieContainer cookies = new CookieContainer();
				// The first session logs in to workspace OPC.
				Send(cookies, port, "Aspxfromasp.aspx", "ixWSID=OPC&ixUser_userID=1&ixuser_username=tester", out status);
				// A second session, with its own cookies, hands off without any ixWSID.
				Send(new CookieContainer(), port, "Aspxfromasp.aspx", "ixUser_userID=2&ixuser_username=other", out status);
				string html = Send(cookies, port, "RightsPage.aspx", null, out status);
				// The first session's rights page must still list its connection after the other
				// session's hand-off.
				Assert.Contains("Connection.Config<BR>", html);
			}
			finally
			{
				host.Stop();
			}
		}
	}
}
