/*
 * Maintains the connection entries in Config\Connection.Config through a grid plus an edit form.
 * The grid lists the file's entries; selecting a row loads that entry into the form with the name
 * locked; Add fills the name list with workspace ids from the database, minus those already in the
 * file; Save either appends a new connection element or rewrites the selected one, then saves the
 * file and rebinds the grid. Edit mode and add mode are told apart only by whether dpTwsName is
 * enabled, which survives postbacks in view state. Each connection element holds twsname,
 * twsconnstr, edmname, edmconnstr and OPCID in that order, and editing reads and writes them by
 * position.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.XPath;
using OPC.Utility;


namespace OPC
{
	/// <summary>
	///数据库连接配置文件维护
	/// </summary>
	public class EDMConntionConfig : System.Web.UI.Page
	{
		/// <summary>
		/// Both are recreated with the page on every request, so each method loads the file again
		/// before using them.
		/// </summary>
		DataSet ds = new DataSet();
		XmlDocument xmlDocument = new XmlDocument();
        protected System.Web.UI.WebControls.DataGrid ConnGrid;
        protected System.Web.UI.WebControls.Label lbTitle;
		protected System.Web.UI.WebControls.Label lbTwsName;
		protected System.Web.UI.WebControls.Label lbEDMName;
        protected System.Web.UI.WebControls.DropDownList dpTwsName;
		protected System.Web.UI.WebControls.TextBox tbTwsConn;
		protected System.Web.UI.WebControls.TextBox tbEDMConn;
		protected System.Web.UI.WebControls.Label lbTwsConn;
		protected System.Web.UI.WebControls.Label lbEDMConn;
		protected System.Web.UI.WebControls.TextBox tbEDMName;
        protected System.Web.UI.WebControls.Button btAdd;
		protected System.Web.UI.WebControls.Button btReset;
		protected System.Web.UI.WebControls.Button btSave;
        protected System.Web.UI.WebControls.Label lbOPCID;
        protected System.Web.UI.WebControls.TextBox tbOPCID;

        #region 系统代码:异常处理.配置文件列表显示
		private void Page_Load(object sender, System.EventArgs e)
        {
            ConnGrid.Height = 25;
            if (!this.Page.IsPostBack)
            {
                BindConnGrid();
                
            }

           
            
        }


        private void BindConnGrid()
		{
			// DataSet inference makes the connection elements the first table; the grid shows
			// whatever columns that inference yields.
			ds.ReadXml(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
			ConnGrid.DataSource = ds.Tables[0];
			ConnGrid.DataBind();
		}

		private void ConnGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Select")
			{
				// The first cell's rendered text is used as the connection name when looking up
				// the entry.
				string twsname = e.Item.Cells[0].Text;
				editList(twsname);
			}
		}

		private void editList(string twsname)
		{
			xmlDocument.Load(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
			// Finds the first connection element whose name attribute equals twsname; when none
			// matches, the form is left unchanged.
			XmlNode connNode = xmlDocument.SelectSingleNode(@"//connection[@name='"+twsname+@"']");

			if(connNode != null)
			{
				// The list is refilled with only this name and then disabled, which btSave_Click
				// reads as edit mode.
				while(dpTwsName.Items.Count > 0)
					dpTwsName.Items.RemoveAt(0);

				dpTwsName.Items.Add(new ListItem(connNode.Attributes["name"].Value,connNode.Attributes["name"].Value));
				dpTwsName.Enabled = false;
				// Children are read by position, matching the order SaveToXML writes: index 1
				// twsconnstr, 2 edmname, 3 edmconnstr, 4 OPCID (index 0 is twsname).
				tbTwsConn.Text = connNode.ChildNodes[1].InnerText;
				tbEDMName.Text = connNode.ChildNodes[2].InnerText;
				tbEDMConn.Text = connNode.ChildNodes[3].InnerText;
                tbOPCID.Text = connNode.ChildNodes[4].InnerText;
                btAdd.Enabled = false;
			}
		}
		#endregion

		#region 系统代码:重置按纽/添加按纽/重置按纽

		private void btReset_Click(object sender, System.EventArgs e)
		{
			Reset();
		}

		/// <summary>
		/// Returns the form to add mode: empty list, enabled, blank fields, Add enabled again.
		/// </summary>
		private void Reset()
		{
			while(dpTwsName.Items.Count > 0)
				dpTwsName.Items.RemoveAt(0);

			dpTwsName.Enabled = true;
			tbTwsConn.Text = "";
			tbEDMName.Text = "";
			tbEDMConn.Text = "";
            tbOPCID.Text = "";
            btAdd.Enabled = true;
        }

		private void btSave_Click(object sender, System.EventArgs e)
		{
			// Add mode needs a chosen workspace; with an enabled but empty list nothing is saved.
			// After an add the form is not reset, and the second branch is skipped because the
			// list is still enabled.
			if(dpTwsName.Enabled == true && dpTwsName.Items.Count > 0)
			{
				SaveToXML();
				BindConnGrid();
			}

			if(dpTwsName.Enabled == false)
			{
				xmlDocument.Load(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
				// SelectedValue is the single name put into the list by editList.
				XmlNode connNode = xmlDocument.SelectSingleNode(@"//connection[@name='"+dpTwsName.SelectedValue+@"']");

				if(connNode != null)
				{
					connNode.ChildNodes[1].InnerText = tbTwsConn.Text.Trim();
					connNode.ChildNodes[2].InnerText = tbEDMName.Text.Trim();
					connNode.ChildNodes[3].InnerText = tbEDMConn.Text.Trim();
                    connNode.ChildNodes[4].InnerText = tbOPCID.Text.Trim();
                    xmlDocument.Save(Request.PhysicalApplicationPath+@"\Config\Connection.Config");

					BindConnGrid();
				}

				// Runs even when the entry was not found, in which case the file is left
				// untouched.
				Reset();
			}
        }

        /// <summary>
        /// 添加按纽事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
            // Every wsid in tbl_ixWorkspace is offered first, then configured names are taken out
            // below.
            string query="select wsid from tbl_ixWorkspace";
            dpTwsName.DataSource = DBAccess.ExecuteDataTable(OPC.Utility.Config.TWSWorkSpace, CommandType.Text,
                query, null);


			dpTwsName.DataTextField = "wsid";
			dpTwsName.DataValueField = "wsid";
			dpTwsName.DataBind();

			xmlDocument.Load(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
			XmlNodeList xmlNodeList = xmlDocument.SelectNodes(@"//connection");

			// Removes the item whose text and value equal the configured name; names with no
			// matching item are ignored. Example: the database returns A, B and C and the file
			// holds B, so the list shows A and C.
			foreach(XmlNode connNode in xmlNodeList)
			{
				dpTwsName.Items.Remove(connNode.Attributes["name"].Value);
			}
		}
		#endregion

		#region 系统代码:保存展示工区信息
        /// <summary>
        /// Save data to file
        /// </summary>
        private void SaveToXML()
        {
            xmlDocument.Load(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
            // Looks for a root element named ConnectionConfig; if the root has another name this
            // is null and the AppendChild call below throws.
            XmlNode connConfigNode = xmlDocument.SelectSingleNode("ConnectionConfig");

            //create new node 'connection'
            XmlElement connNode = xmlDocument.CreateElement("connection");
            XmlAttribute connAttr = xmlDocument.CreateAttribute("name");
            // The selected workspace id is written both as the name attribute and as the twsname
            // child.
            connAttr.Value = this.dpTwsName.SelectedValue;
            connNode.Attributes.Append(connAttr);
           
            //create new node 'twsname'
            XmlElement twsNode = xmlDocument.CreateElement("twsname");
            twsNode.InnerText = this.dpTwsName.SelectedValue;
            connNode.AppendChild(twsNode);

            //create new node 'twsconnstr'
            XmlElement twsConnNode = xmlDocument.CreateElement("twsconnstr");
            twsConnNode.InnerText = this.tbTwsConn.Text.Trim();
            connNode.AppendChild(twsConnNode);

            //create new node 'edmname'
            XmlElement edmNode = xmlDocument.CreateElement("edmname");
            edmNode.InnerText = this.tbEDMName.Text.Trim();
            connNode.AppendChild(edmNode);

            //create new node 'edmconnstr'
            XmlElement edmConnNode = xmlDocument.CreateElement("edmconnstr");
            edmConnNode.InnerText = this.tbEDMConn.Text.Trim();
            connNode.AppendChild(edmConnNode);

            //create new node 'OPCID'
            XmlElement opcIDNode = xmlDocument.CreateElement("OPCID");
            opcIDNode.InnerText = this.tbOPCID.Text.Trim();
            connNode.AppendChild(opcIDNode);

            // The new entry goes at the end of the root, so it appears last in the file and in the
            // grid.
            connConfigNode.AppendChild(connNode);
            xmlDocument.Save(Request.PhysicalApplicationPath + @"\Config\Connection.Config");
        }
        #endregion


        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
		{
			// With no resolver, external resources such as DTDs referenced by the file are not
			// fetched when it is loaded.
			xmlDocument.XmlResolver = null;
			InitializeComponent();
			base.OnInit(e);
		}
		
		// <summary>
		// 设计器支持所需的方法 - 不要使用代码编辑器修改
		// 此方法的内容。
		// </summary>
		private void InitializeComponent()
		{    
			
			this.ConnGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.ConnGrid_ItemCommand);        

			this.btAdd.Click +=new EventHandler(btAdd_Click);
			this.btReset.Click +=new EventHandler(this.btReset_Click);
			this.btSave.Click+=new EventHandler(this.btSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			



		}
        #endregion
	}
}
