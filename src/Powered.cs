using System.Web;
using System.Web.Security;
using System.Configuration;
/// <summary>
///Powered 的摘要说明
/// </summary>
public class Powered
{
	public Powered()
	{
    }
    /// <summary>
    /// 系统网址
    /// </summary>
    public static string website = ConfigurationManager.ConnectionStrings["website"].ConnectionString.ToString();
    /// <summary>
    /// 默认标题
    /// </summary>
    public static string defaulttitle = ConfigurationManager.ConnectionStrings["defaulttitle"].ConnectionString.ToString();
    /// <summary>
    /// 默认关键字
    /// </summary>
    public static string defaultkeywords = ConfigurationManager.ConnectionStrings["defaultkeywords"].ConnectionString.ToString(); 
    /// <summary>
    /// 默认描述
    /// </summary>
    public static string defaultdescription = ConfigurationManager.ConnectionStrings["defaultdescription"].ConnectionString.ToString();
    /// <summary>
    /// 系统版本
    /// </summary>
    public static string banben  = "Powered By quaravio!";
    /// <summary>
    /// 版权信息
    /// </summary>
    public static string powered = "Copyright © All rights reserved 示例科技(002)";

}
