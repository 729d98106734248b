/*
 * Admin editor for template/1/blink.htm. On first load, when the qian81 cookie is present, the
 * file's text is read through Text.Textpath into TextArea1. On submit, the textarea content
 * replaces the file and the page reloads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.IO;
using System.Text;

public partial class admin_infoad : System.Web.UI.Page
{
    Text text=new Text();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {

            if (Request.Cookies["qian81"] == null)
            {
                Jscript.Url("../index.aspx");
            }
            else
            {

                TextArea1.Value = text.Textpath("../template/1/blink.htm");
                
            }
        }
           

    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string savepath;
        savepath = Server.MapPath("../template/1/blink.htm");
        
        // Passing false overwrites the whole file instead of appending, and it is written in the
        // system default encoding.
        StreamWriter sw  =new StreamWriter(savepath,false,Encoding.Default);
        sw.Write(TextArea1.Value);
        sw.Close();

        
        Jscript.Url("" + Request.Url.AbsoluteUri + "");

    }
}
