/*
 * Serves one level of a lazily loaded region tree as XML. Page_Load reads ProjectId and Year, and
 * GetDataTable runs one Oracle query that returns each child group with its entered values, the
 * sums from its own children, the differences between them and a child count. GetData turns each
 * row into a TreeNode, colours it red when any difference is nonzero, links it to DataView.aspx,
 * and adds a NodeXmlSrc that points back to this page when the group has children. DataView.aspx
 * calls GetDataTable directly to show the same rows as a grid.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.WebForms.deeptree
{
	/// <summary>
	/// GetNodeData 的摘要说明。
	/// </summary>
	public class GetNodeData : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Disables client caching so that expanding a node always fetches current data.
			Response.Expires = 0;
			string sProjectId = this.Page.Request.QueryString["ProjectId"];
			string sYear = this.Page.Request.QueryString["Year"];
			if (sProjectId == null)
			{
				sProjectId = "";
			}

			if(sYear==null||sYear=="")
			{
				// With no Year given, the current year's month "12" is used as the cut-off month.
				sYear = System.DateTime.Now.Year.ToString()+"12";
			}
			GetData(sProjectId,sYear);
		}

		public DataTable GetDataTable(string sProjectId,string sYear)
		{
			string sSql = "";
			string strWhere="";

			// With a ProjectId, the query lists that group's children; with an empty one, it lists
			// groups with no parent that have an org_id.
			strWhere=" RPT_GRP_PARENT_ID = ? ";
			if(sProjectId=="")
			{
				strWhere=" RPT_GRP_PARENT_ID IS NULL AND org_id IS NOT NULL ";
			}
			
			// Each of the three scalar subqueries sums one measure over the children of QK, taking
			// for every project only its row with the latest YEAR_MON not after the requested
			// month. Each scalar subquery has one '?' for that month.
			string strSQL1 = "SELECT QK.RPT_GRP_ID,"+
                                      "       QK.RPT_GRP_PARENT_ID,"+
                                      "       QK.RPT_GRP_NAME,"+
                                      "       DA.GEOLOGIC_RESERVES DIZHI,"+
                                      "       (SELECT SUM(GEOLOGIC_RESERVES)"+
                                      "          FROM (SELECT A.*"+
                                      "                  FROM PC_FIELD_BASEDATA A"+
                                      "                 WHERE A.YEAR_MON ="+
                                      "                       (SELECT MAX(B.YEAR_MON)"+
                                      "                           FROM PC_FIELD_BASEDATA B"+
                                      "                          WHERE B.PROJECT_ID = A.PROJECT_ID"+
                                      "                            AND TO_DATE(B.YEAR_MON, 'yyyymm') <="+
                                      "                                TO_DATE(?, 'yyyymm'))) D"+
                                      "         WHERE D.PROJECT_ID IN"+
                                      "               (SELECT T .RPT_GRP_ID"+
                                      "                  FROM PC_RPT_GRP T"+
                                      "                 WHERE RPT_GRP_PARENT_ID = QK.RPT_GRP_ID)) DIZHI1,"+
                                      "       DA.RECOVER_RESERVES KECAI,"+
                                      "       (SELECT SUM(RECOVER_RESERVES)"+
                                      "          FROM (SELECT A.*"+
                                      "                  FROM PC_FIELD_BASEDATA A"+
                                      "                 WHERE A.YEAR_MON ="+
                                      "                       (SELECT MAX(B.YEAR_MON)"+
                                      "                           FROM PC_FIELD_BASEDATA B"+
                                      "                          WHERE B.PROJECT_ID = A.PROJECT_ID"+
                                      "                            AND TO_DATE(B.YEAR_MON, 'yyyymm') <="+
                                      "                                TO_DATE(?, 'yyyymm'))) D"+
                                      "         WHERE D.PROJECT_ID IN"+
                                      "               (SELECT T.RPT_GRP_ID"+
                                      "                  FROM PC_RPT_GRP T"+
                                      "                 WHERE RPT_GRP_PARENT_ID = QK.RPT_GRP_ID)) KECAI1,"+
                                      "       DA.OIL_BEARING_AREA HANYOU,"+
                                      "       (SELECT SUM(OIL_BEARING_AREA)"+
                                      "          FROM (SELECT A.*"+
                                      "                  FROM PC_FIELD_BASEDATA A"+
                                      "                 WHERE A.YEAR_MON ="+
                                      "                       (SELECT MAX(B.YEAR_MON)"+
                                      "                           FROM PC_FIELD_BASEDATA B"+
                                      "                          WHERE B.PROJECT_ID = A.PROJECT_ID"+
                                      "                            AND TO_DATE(B.YEAR_MON, 'yyyymm') <="+
                                      "                                TO_DATE(?, 'yyyymm'))) D"+
                                      "         WHERE D.PROJECT_ID IN"+
                                      "               (SELECT T.RPT_GRP_ID"+
                                      "                  FROM PC_RPT_GRP T"+
                                      "                 WHERE RPT_GRP_PARENT_ID = QK.RPT_GRP_ID)) HANYOU1,"+
                                      "  (SELECT COUNT(*) FROM PC_RPT_GRP T WHERE RPT_GRP_PARENT_ID = QK.RPT_GRP_ID) childcount"+
                                      "  FROM (SELECT * FROM PC_RPT_GRP WHERE  "+ strWhere +") QK,"+
                                      "      (SELECT A.*"+
                                      "         FROM PC_FIELD_BASEDATA A"+
                                      "        WHERE A.YEAR_MON ="+
                                      "              (SELECT MAX(B.YEAR_MON)"+
                                      "                  FROM PC_FIELD_BASEDATA B"+
                                      "                 WHERE B.PROJECT_ID = A.PROJECT_ID"+
                                      "                   AND TO_DATE(B.YEAR_MON, 'yyyymm') <="+
                                      "                       TO_DATE(?, 'yyyymm'))) DA WHERE DA.PROJECT_ID(+) = QK.RPT_GRP_ID";

			sSql = strSQL1;

			DataTable odt = new DataTable();
			// Differences are entered minus computed; if either side is null the difference is
			// null and reads back as an empty string. Column positions matter because GetData
			// reads by index: 9 to 11 are the differences and 13 is childcount.
			string strSQL = "select RPT_GRP_ID,RPT_GRP_PARENT_ID,RPT_GRP_NAME,dizhi,dizhi1,kecai,kecai1,hanyou,hanyou1 ,DIZHI - DIZHI1 dizhicha,KECAI - KECAI1 kecaicha,HANYOU - HANYOU1 hanyoucha,rownum,childcount from (" + sSql + ") ";

			string yearValue = (sYear==null)?"":sYear;
			// Parameters are positional and must follow placeholder order: three year values for
			// the select-list subqueries, then projectId inside strWhere, then the year for DA.
			ArrayList parms = new ArrayList();
			parms.Add(new OleDbParameter("year1",yearValue));
			parms.Add(new OleDbParameter("year2",yearValue));
			parms.Add(new OleDbParameter("year3",yearValue));
			// The projectId parameter is added only when strWhere contains its placeholder; adding
			// it otherwise would shift the last year value out of place.
			if(sProjectId!="")
			{
				parms.Add(new OleDbParameter("projectId",(sProjectId==null)?"":sProjectId));
			}
			parms.Add(new OleDbParameter("year4",yearValue));
			
			// Runs against the EDM connection string from Config, not the page-level connection
			// used elsewhere.
			string EDMConnStr = Config.EDMConnStr;
			odt = DBAccess.ExecuteDataTable(EDMConnStr,CommandType.Text,strSQL,(OleDbParameter[])parms.ToArray(typeof(OleDbParameter)));
			return odt;
		}


		private void GetData(string sProjectId,string sYear)
		{
			// Called outside the try, so a query failure propagates without writing any XML.
			DataTable odt = GetDataTable(sProjectId,sYear);
			string sProjectIdAttr = Server.HtmlEncode(sProjectId);
			string sYearAttr = Server.HtmlEncode(sYear);
			try
			{
				Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
				// The & in the URL is written as &amp; because it sits inside an XML attribute
				// value; the id and year were HTML-encoded above for the same reason.
				Response.Write("<Tree TreeId=\"csdnbigroom\" ParentXmlSrc=\"deeptreeconfig.xml\"  NodeXmlSrc=\"GetNodeData.aspx?ProjectId="+sProjectIdAttr+"&amp;Year="+sYearAttr+"\">\n");
				for (int i = 0;i<odt.Rows.Count;i++)
				{
					string strId = Server.HtmlEncode(odt.Rows[i][0].ToString());
                    string strName = Server.HtmlEncode(odt.Rows[i][2].ToString());
                    
                    string strdiz1 = odt.Rows[i][3].ToString();
					string strdiz2 = odt.Rows[i][4].ToString();
					string strke1 = odt.Rows[i][5].ToString();
					string strke2 = odt.Rows[i][6].ToString();
					string strhan1 = odt.Rows[i][7].ToString();
					string strhan2 = odt.Rows[i][8].ToString();
					string strdizckc = odt.Rows[i][9].ToString();
					string strkeckc = odt.Rows[i][10].ToString();
					string strhanckc = odt.Rows[i][11].ToString();
					// strrownm holds column 13, childcount, not the rownum column at index 12.
					string strrownm = odt.Rows[i][13].ToString();

						string temhan,temke,temdiz;
						// The 计算值 slot shows the children's sum and the 录入值 slot shows the group's
						// own entered value; PadRight(9) pads each number to nine characters so
						// that the columns line up in the tooltip.
						temhan	="含油面积\n计算值"+strhan2.ToString().PadRight(9,' ')+"  录入值"	+strhan1.ToString().PadRight(9,' ')+"  差值" +strhanckc+"\n";
						temdiz	="地质储量\n计算值"+strdiz2.ToString().PadRight(9,' ')+"  录入值"+strdiz1.ToString().PadRight(9,' ')+"  差值" +strdizckc+"\n";
						temke	="可采储量\n计算值"+strke2.ToString().PadRight(9,' ')	+"  录入值"+strke1.ToString().PadRight(9,' ')+"  差值" +strkeckc;

						//有下级节点
						string temp1="";
						// Only groups with children get a NodeXmlSrc, which makes the tree request
						// this page again with that group's id to expand it.
						if(strrownm!="0"){
							temp1="NodeXmlSrc=\"GetNodeData.aspx?ProjectId="+strId+"&amp;Year="+sYearAttr+"\"";
						}

						// An empty difference is treated as "0"; these lines run after the
						// tooltips were built, so a tooltip still shows an empty difference.
						if(strdizckc=="")strdizckc="0";
						if(strkeckc=="")strkeckc="0";
						if(strhanckc=="")strhanckc="0";

						// String comparison: any difference whose text is not exactly "0", such as
						// "0.0" or "-5", marks the node red.
						if((strdizckc!="0")||(strkeckc!="0")||(strhanckc!="0"))
						{
							Response.Write("	<TreeNode NodeId=\""+strId+"\" Style=\"color:red\" Title=\""+strName+"\" Tips=\""+temhan+temdiz+temke+"\" Href=\"../DataView.aspx?ProjectId="+strId+"&amp;Year="+sYearAttr+"\" "+temp1+" Target=\"fraMain\" />\n");
						}else{
							Response.Write("	<TreeNode NodeId=\""+strId+"\" Title=\""+strName+"\" Tips=\""+temhan+temdiz+temke+"\"  Href=\"../DataView.aspx?ProjectId="+strId+"&amp;Year="+sYearAttr+"\" "+temp1+" Target=\"fraMain\" />\n");
						}
					}

					Response.Write("</Tree>\n");
			}
			catch(Exception)
			{
				// If writing a node throws, the root element is still closed so that the output
				// ends with </Tree>.
				Response.Write("</Tree>\n");
			}
			finally
			{
				if (odt != null)
				{
					odt.Dispose();
				}
			}
		}
		#region Web Form 设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
