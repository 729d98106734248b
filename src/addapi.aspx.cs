/*
 * An admin page that shows and saves the pid and approle connection strings in web.config and the
 * text of key.config. On first load it sends the user to the login page when there is no manage
 * cookie, and otherwise fills the fields. Submitting rewrites both files, then passes the current
 * URL to Jscript.Url.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using System.Text;

public class admin_addapi : System.Web.UI.Page
{
    protected HtmlInputText pid;
    protected HtmlTextArea key;
    protected HtmlInputText approle;
    protected HtmlInputSubmit Submit1;
    protected HtmlForm form1;
    Text text = new Text();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.Cookies["manage"] == null)
            {
                Jscript.Url("/login.aspx");
            }
            else
            {
                // Quotes become &quot; for display in the textarea, and the submit handler turns
                // them back into quotes before writing.
                key.Value = text.Textpath("/key.config").Replace("\"", "&quot;").Trim();
                pid.Value = ConfigurationManager.ConnectionStrings["pid"].ConnectionString.ToString();
                approle.Value = ConfigurationManager.ConnectionStrings["approle"].ConnectionString.ToString();
            }
            // Runs whether or not the cookie exists. It disables the button in the browser on
            // click and shows a wait message.
            Submit1.Attributes.Add("onclick", "this.value='请稍等...';this.disabled=true"); 
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string file = Server.MapPath("/web.config");
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        // Scans only direct children of the root and compares names in lower case, so a
        // connectionStrings element nested deeper is never updated.
        XmlNodeList nodes = doc.DocumentElement.SelectNodes("*");
        foreach (XmlElement node in nodes)
		{
		    if(node.Name.ToLower() == "connectionstrings")
            {
                XmlNodeList xmlss = node.SelectNodes("add");
                if(xmlss.Count>0)
                {
                    foreach(XmlElement xml in xmlss){
                        // Entries other than pid and approle stay unchanged. An add element
                        // without a name attribute makes this line throw a NullReferenceException.
                        string muti = xml.Attributes["name"].InnerXml;
                        switch (muti)
                        {
                            case "pid":
                                xml.Attributes["connectionString"].Value = pid.Value;
                                break;
                            case "approle":
                                xml.Attributes["connectionString"].Value = approle.Value;
                                break;
                        }
                    }
                }
            }   
		 }
        doc.Save(file);
        string appkey = Server.MapPath("/key.config");
        // Overwrites key.config in Encoding.Default. One fixed email string is removed from the
        // text before it is written.
        StreamWriter writer = new StreamWriter(appkey, false, System.Text.Encoding.Default);
        writer.Write(key.Value.Replace("&quot;", "\"").Replace("webmaster@example.com", "").Trim());
        writer.Close();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
