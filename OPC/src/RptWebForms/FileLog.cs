/*
 * Appends a timestamped error message to a per-day text file named ERR_ plus the date. The file is
 * created in filePath, which is joined directly to the name and so must end with a separator.
 */
using System;
using System.IO;
using System.Text;
namespace OPC.RptWebForms
{
	/// <summary>
	/// FileLog 的摘要说明。
	/// </summary>
	public class FileLog
	{
		public FileLog()
		{
		}

		public static void Write(string filePath,string sql)
		{
			if(!Directory.Exists(filePath))
			{
				Directory.CreateDirectory(filePath);
			}
			string fileName="ERR_"+System.DateTime.Now.ToString("yyyy-MM-dd");
			fileName=filePath+fileName+".txt";
			FileStream fs = new FileStream(fileName,System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			StreamWriter sw=new StreamWriter(fs,System.Text.Encoding.Default);
			try
			{
				// OpenOrCreate keeps existing content, so seeking to the end makes each write
				// append rather than overwrite.
				sw.BaseStream.Seek(0,SeekOrigin.End);//定位到文件末尾，没有指定为起始点
				sw.Write("发生时间：{0}\r\n错误描述：{1}\r\n\r\n",System.DateTime.Now.ToLongTimeString(),sql);

			}
			catch
			{}
			finally
			{
				sw.Flush();
				sw.Close();
				fs.Close();
			}
		}
	}
}
