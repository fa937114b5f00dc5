// Stand-in for the third-party webCtrl.BaseEdit control (not available): writes the HTML of one
// input field of a report form, a text box or a drop-down list. Only the members OPC uses.
using System;
using System.Data;
using System.Text;
using System.Web;

namespace webCtrl
{
	/// <summary>Kind of input: a text box, or a drop-down list filled by SetListData.</summary>
	public enum eInputUiType { Text = 0, ListBox = 1 }

	/// <summary>What the text box holds: any text, or a number (the report pages name it Val or Number).</summary>
	public enum eInputDataType { String = 0, Number = 1, Val = Number }

	/// <summary>On leaving the field, refresh the field it changes (Change) or reload from a source (Source).</summary>
	public enum eRefreshType { Change = 0, Source = 1 }

	/// <summary>One input field of a report form; Reset clears it for the next field.</summary>
	public class BaseEdit
	{
		public string InputId;
		public eInputUiType InputUiType;
		public eInputDataType InputDataType;
		public string Text;
		public string Value;
		public bool Editable;
		public bool PrimaryKey;
		public string bgColor;
		public int Width;
		public int Size;
		public int Scale;
		public bool Symbol;
		public string Min;
		public string Max;
		public string RegExp;
		public eRefreshType BlurRefreshType;
		public string BlurRefreshObj;
		public string BlurRefreshInput;
		private DataTable listData;

		public BaseEdit()
		{
			Reset();
		}

		/// <summary>Back to an editable, empty text box.</summary>
		public void Reset()
		{
			InputId = Text = Value = bgColor = Min = Max = RegExp = BlurRefreshObj = BlurRefreshInput = "";
			InputUiType = eInputUiType.Text;
			InputDataType = eInputDataType.String;
			Editable = true;
			PrimaryKey = Symbol = false;
			Width = Size = Scale = 0;
			BlurRefreshType = eRefreshType.Change;
			listData = null;
		}

		/// <summary>Options of the drop-down list: value in the first column, text in the second.</summary>
		public void SetListData(DataTable data)
		{
			listData = data;
		}

		/// <summary>The HTML of the field.</summary>
		public string GenOutput()
		{
			StringBuilder html = new StringBuilder();
			string style = (Width > 0 ? "width:" + Width + "px;" : "") + (bgColor.Length > 0 ? "background-color:" + bgColor + ";" : "");
			if (InputUiType == eInputUiType.ListBox)
			{
				html.Append("<select id=\"" + Attr(InputId) + "\" name=\"" + Attr(InputId) + "\" style=\"" + style + "\"" + (Editable ? "" : " disabled") + Extra() + ">");
				if (listData != null)
				{
					foreach (DataRow row in listData.Rows)
					{
						string optionValue = row[0].ToString();
						string optionText = listData.Columns.Count > 1 ? row[1].ToString() : optionValue;
						html.Append("<option value=\"" + Attr(optionValue) + "\"" + (optionValue == Value ? " selected" : "") + ">" + HttpUtility.HtmlEncode(optionText) + "</option>");
					}
				}
				html.Append("</select>");
			}
			else
			{
				html.Append("<input type=\"text\" id=\"" + Attr(InputId) + "\" name=\"" + Attr(InputId) + "\" value=\"" + Attr(Text) + "\" style=\"" + style + "\""
					+ (Size > 0 ? " maxlength=\"" + (Size + (Symbol ? 1 : 0)) + "\"" : "") + (Editable ? "" : " readonly") + Extra() + ">");
			}
			return html.ToString();
		}

		// The checks and refresh rules go with the field as attributes for the page's scripts.
		private string Extra()
		{
			string extra = " datatype=\"" + (int)InputDataType + "\"";
			if (PrimaryKey) extra += " primarykey=\"1\"";
			if (RegExp.Length > 0) extra += " regexp=\"" + Attr(RegExp) + "\"";
			if (Min.Length > 0) extra += " min=\"" + Attr(Min) + "\"";
			if (Max.Length > 0) extra += " max=\"" + Attr(Max) + "\"";
			if (BlurRefreshInput.Length > 0)
				extra += " refreshtype=\"" + (int)BlurRefreshType + "\" refreshobj=\"" + Attr(BlurRefreshObj) + "\" refreshinput=\"" + Attr(BlurRefreshInput) + "\"";
			return extra;
		}

		private static string Attr(string value)
		{
			return HttpUtility.HtmlAttributeEncode(value ?? "");
		}
	}
}
