/*
 * Reads a whole text file, given as a virtual path, using the system default code page and returns
 * its content as one string.
 */
using System.Web;
using System.Web.Security;
using System.IO;
/// <summary>
///Text 的摘要说明
/// </summary>
public class Text
{
	public Text()
	{
	}
    /// <summary>
    /// 读取文本文件并返回文本
    /// </summary>
    /// <param name="strpath"></param>
    public string Textpath(string strpath)

    {
        string path = HttpContext.Current.Server.MapPath("" + strpath + "");
        StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);
        string str = sr.ReadToEnd();
        sr.Close();
        return str;
    }

}
