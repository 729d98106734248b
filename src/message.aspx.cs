/*
 * Writes a fixed English status line chosen by the mess query value. Each known value writes its
 * line and returns, and any other or missing value falls through to the generic not-found text.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.Data.OleDb;

public class message : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {

            // Comparison is exact and case-sensitive, so callers must send the value spelled
            // "sucess".
            if (Request.QueryString["mess"] == "sucess")
            {
                Response.Write("ok,this pass is sucess.");
                return;


            }

            if (Request.QueryString["mess"] == "error")
            {

                Response.Write("Sorry,we can't find this password.");
                return;


            }

            // containerror is the value bpic and spic redirect with when their query value is
            // missing.
            if (Request.QueryString["mess"] == "containerror")
            {

                Response.Write("Sorry,the pass's number is error.");
                return;


            }




            Response.Write("very sorry,this pass isn't exist.");

        }
    }



}
