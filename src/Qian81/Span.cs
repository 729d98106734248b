namespace Qian81.Span
{
    /// <summary>
    /// 输出 Text 的 span 服务器控件
    /// </summary>
    public class Span : System.Web.UI.WebControls.Label
    {
    }
}
