/*
 * Maintains the unit type names held as unit_type elements in the XML file at
 * ../ErrLog/Rpt_unit_type.xml, which is the same relative path the unit-definition page reads for
 * its type dropdown. Insert, rename and delete each load the file, change the matching elements
 * and save it. BindGridData then rereads the file and rebinds the grid, so the grid shows what was
 * saved. xmlPath is set on first load and kept in ViewState for later postbacks.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using OPC.Utility;


namespace OPC.RptWebForms
{
	public class PcRptUnitTypeManage : System.Web.UI.Page
	{
		#region  声明控件
		protected System.Web.UI.WebControls.DataGrid PcRptUnitTypeCrid;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button BtnBack;
		#endregion

		#region 声明变量
		private string connStr = string.Empty;
		private DataTable dt = null;
		#endregion

		#region 系统自动代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.PcRptUnitTypeCrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitTypeCrid_ItemCommand);
			this.PcRptUnitTypeCrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcRptUnitTypeCrid_Page);
			this.PcRptUnitTypeCrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitTypeCrid_CancelCommand);
			this.PcRptUnitTypeCrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitTypeCrid_EditCommand);
			this.PcRptUnitTypeCrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitTypeCrid_UpdateCommand);
			this.PcRptUnitTypeCrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptUnitTypeCrid_ItemDataBound);
            this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}

		#endregion

		#region 页面初始化
		private void Page_Load(object sender, System.EventArgs e)
		{
			connStr = OPC.Utility.Config.EDMConnStr;
			if (!this.Page.IsPostBack)
			{
				xmlPath = Server.MapPath("../ErrLog/Rpt_unit_type.xml");
				this.BindGridData();
			}
		}

		#endregion

		#region 内部页面操作
		private string xmlPath
		{
			get{return (string)this.ViewState["xmlPath"];}
			set{this.ViewState["xmlPath"] = value;}
		}
		#endregion

		#region 内部方法

		/// <summary>
		/// Rebuilds the table from the file on every call. num is the 1-based position in the file:
		/// three elements give rows 1, 2 and 3. Grid paging works on this rebuilt table.
		/// </summary>
		private void BindGridData()
		{
			dt = new DataTable();
			dt.Columns.Add("num");
			dt.Columns.Add("typeName");
	
			XmlTextReader reader= new XmlTextReader(xmlPath);
			reader.XmlResolver = null;
			XmlDocument doc=new XmlDocument();
			doc.Load(reader);
			XmlNodeList nodeList= doc.SelectNodes("xml/unit_type");

			int numInfo = 0;
			foreach(XmlNode node in nodeList)
			{
				DataRow dr = dt.NewRow();
				dr["num"] = numInfo + 1;
				dr["typeName"] = node.InnerText.Trim();
				dt.Rows.Add(dr);
				numInfo++;
			}

			reader.Close();
			PcRptUnitTypeCrid.DataSource = dt;
			PcRptUnitTypeCrid.DataBind();
		}

		/// <summary>
		/// Every grid item, header and footer included, is expected to have at least four cells.
		/// The exact type-name check styles plain Buttons only, not controls derived from Button.
		/// </summary>
		private void PcRptUnitTypeCrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
            TableCell oTableCell;
			System.Web.UI.WebControls.WebControl wb = null;
			oTableCell = (TableCell)e.Item.Controls[3];

			for(int i= 0;i < oTableCell.Controls.Count ;i++)
			{
				if(oTableCell.Controls[i].GetType().FullName == "System.Web.UI.WebControls.Button")
				{
					wb = (System.Web.UI.WebControls.WebControl)(oTableCell.Controls[i]);
					wb.Attributes.Add("style","FONT-SIZE: 9pt; HEIGHT: 18px");
				}
			}

		}


		/// <summary>
		/// If any element already has the new name, nothing is changed, and that includes saving a
		/// row with its name unchanged. Otherwise every element whose text equals the old name is
		/// renamed. Matching is exact and case-sensitive against the untrimmed element text.
		/// </summary>
		private void modifyXML(string oldName, string newName)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(xmlPath);
			XmlNodeList nodeList= doc.SelectSingleNode("xml").ChildNodes;

			foreach(XmlNode node in nodeList)
			{
				if( node.InnerText.Equals(newName.Trim()) )
				{
					MessageBox.Show("该名称已经存在!");
					return;
				}
			}

			foreach(XmlNode node in nodeList)
			{
				if( node.InnerText.Equals(oldName.Trim()) )
				{
					node.InnerText = newName.Trim();
				}
			}
			doc.Save(xmlPath);
		}

		/// <summary>
		/// A duplicate name is ignored without a message. Otherwise a new unit_type element is
		/// appended at the end of the root, so it shows as the last numbered row.
		/// </summary>
		private void insertXML(string newName)
		{
		
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(xmlPath);
			XmlNodeList nodeList= doc.SelectSingleNode("xml").ChildNodes;
			
			foreach(XmlNode node in nodeList)
			{
				if( node.InnerText.Equals(newName.Trim()) )
				{
					return ;
				}
			}

			XmlNode root=doc.SelectSingleNode("xml");
			XmlElement nodeChild;

			nodeChild= doc.CreateElement("unit_type");
			nodeChild.InnerText = newName.ToString();

			root.AppendChild(nodeChild);
			doc.Save(xmlPath);
		}

		/// <summary>
		/// Removes the root children whose text equals the trimmed name, then saves the file.
		/// </summary>
		private void deleteXML( string delName)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(xmlPath);

			XmlNode root=doc.SelectSingleNode("xml");
			XmlNodeList nodeList= root.ChildNodes;

			foreach(XmlNode node in nodeList)
			{
				if( node.InnerText.Equals(delName.Trim()) )
				{
					root.RemoveChild(node);
				}
			}
			doc.Save(xmlPath);
		}
		#endregion

		#region 控制列表编辑
		/// <summary>
		/// The old name comes from the row's typeNameOld label and the new name from its edit
		/// textbox. After renaming, the grid returns to page 0 and leaves edit mode.
		/// </summary>
		private void PcRptUnitTypeCrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string oTypeName = string.Empty;
			string nTypeName = string.Empty;
			oTypeName = ((Label)(e.Item.FindControl("typeNameOld")) ).Text.Trim();
			nTypeName = ((TextBox)(e.Item.FindControl("typeName_Edit")) ).Text.Trim();
			if (nTypeName == null || nTypeName.Length == 0)
			{
				MessageBox.Show("类型名称不能为空!");
				return;
			}
			modifyXML(oTypeName, nTypeName);
			PcRptUnitTypeCrid.CurrentPageIndex = 0;
			PcRptUnitTypeCrid.EditItemIndex=-1;
			this.BindGridData();	
		}

		private void PcRptUnitTypeCrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			PcRptUnitTypeCrid.EditItemIndex=e.Item.ItemIndex;		
			this.BindGridData();
		}

		private void PcRptUnitTypeCrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			PcRptUnitTypeCrid.EditItemIndex=-1;
			this.BindGridData();
		}

		protected void PcRptUnitTypeCrid_Page(Object source, DataGridPageChangedEventArgs e) 
		{
			PcRptUnitTypeCrid.EditItemIndex=-1;
			PcRptUnitTypeCrid.CurrentPageIndex=e.NewPageIndex;
			this.BindGridData(); 			
		}

		/// <summary>
		/// Insert reads the name from the typeName_Input textbox and rejects empty input. Delete
		/// takes the name shown in the row's typeNameOld label.
		/// </summary>
		private void PcRptUnitTypeCrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//根据每行的CommandName执行相应操作
			if (e.CommandName == "Insert")
			{
				string typeName = string.Empty;
				typeName = ((TextBox)(e.Item.FindControl("typeName_Input"))).Text.Trim();
				if (typeName == null || typeName.Length == 0)
				{
					MessageBox.Show("类型名称不能为空!");
					return;
				}
				insertXML(typeName);
				this.BindGridData();	
			}
			if (e.CommandName == "Delete")
			{
				string typeName = string.Empty;
				typeName = ((Label)(e.Item.FindControl("typeNameOld")) ).Text.Trim();
				deleteXML(typeName);
				// The grid returns to page 0 because the current page may no longer exist after a
				// row is removed.
				PcRptUnitTypeCrid.CurrentPageIndex = 0;
				this.BindGridData();	
			}
		}
		#endregion

		#region 页面标签事件处理
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			// Unlike the definition page, this redirect sends no year or connection type in the
			// query string.
			Response.Redirect("PcRptUnitYearManage.aspx" ,true);
		}



		#endregion

	}
}
