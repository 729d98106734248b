/*
 * Lets an administrator view and edit site settings that are stored as named add entries in the
 * connectionStrings section of web.config, along with the text of the tongji.ascx control. On the
 * first request, Page_Load copies each stored value into its form field, except weburl, which
 * shows the request host. On submit, Submit1_ServerClick writes the fields back into the matching
 * entries, saves web.config, overwrites tongji.ascx with the text area, and passes the current URL
 * to Jscript.Url. Both handlers pass login.aspx to Jscript.Url instead when the admin cookie is
 * absent. weburl has no case on save, so it is shown but never written.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Xml;


public class admin_editconfig : System.Web.UI.Page
{
    protected HtmlInputText website;
    protected HtmlInputText weburl;
    protected HtmlInputText defaulttitle;
    protected HtmlInputText defaultkeywords;
    protected HtmlTextArea defaultdescription;
    protected HtmlInputText conn;
    protected HtmlInputText infouser;
    protected HtmlInputText upimagetype;
    protected HtmlInputText upimagesize;
    protected ListBox skin;
    protected HtmlTextArea tongji;
    protected HtmlInputSubmit Submit1;
    protected HtmlForm form1;

    /// <summary>
    /// These helpers fill the page on first load: Textpath supplies the tongji text and Listskin
    /// fills the skin list.
    /// </summary>
    private Text textHelper = new Text();
    private List listHelper = new List();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Fields are filled only on the first request, so that on a postback the user's edits
        // reach Submit1_ServerClick instead of being replaced by the stored values.
        if (!Page.IsPostBack)
        {
            if (Request.Cookies["JBP2P_manager"] == null)
            {
                Jscript.Url("login.aspx");
            }
            else
            {
                website.Value = ConfigurationManager.ConnectionStrings["website"].ConnectionString.ToString();
                // This value comes from the current request host, and no setting is read or
                // written for it.
                weburl.Value = Request.Url.Host;
                defaulttitle.Value = ConfigurationManager.ConnectionStrings["defaulttitle"].ConnectionString.ToString();
                defaultkeywords.Value = ConfigurationManager.ConnectionStrings["defaultkeywords"].ConnectionString.ToString();
                defaultdescription.Value = ConfigurationManager.ConnectionStrings["defaultdescription"].ConnectionString.ToString();
                conn.Value = ConfigurationManager.ConnectionStrings["data"].ConnectionString.ToString();
                upimagetype.Value = ConfigurationManager.ConnectionStrings["upimagetype"].ConnectionString.ToString();
                upimagesize.Value = ConfigurationManager.ConnectionStrings["upimagesize"].ConnectionString.ToString();
                infouser.Value = ConfigurationManager.ConnectionStrings["infouser"].ConnectionString.ToString();
                tongji.Value = textHelper.Textpath("../ascx/techang/tongji.ascx");
                // The list is filled before the stored "web" value is selected, because
                // ListBox.SelectedValue needs a matching item to already exist.
                listHelper.Listskin(skin, "/SkinCenter/");
                skin.SelectedValue = ConfigurationManager.ConnectionStrings["web"].ConnectionString.ToString();
            }
        }
        // This runs on every request, so ValiDatorForm's return value decides on the client
        // whether the form is posted.
        Submit1.Attributes.Add("onclick", "return ValiDatorForm();");

    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        if (Request.Cookies["JBP2P_manager"] == null)
        {
            Jscript.Url("login.aspx");
            // Returning here stops both web.config and tongji.ascx from being written.
            return;
        }

        // This is the web.config at the application root, which is read here and overwritten
        // below.
        string xmlSpath = Server.MapPath("~/") + "web.config";

        XmlDocument XmlDoc = new XmlDocument();
        // With no resolver, loading does not fetch external resources such as a referenced DTD.
        XmlDoc.XmlResolver = null;
        XmlDoc.Load(xmlSpath);
        // 取得根节点下的所有子节点
        XmlNodeList xmlNodeConfiguration = XmlDoc.DocumentElement.SelectNodes("*");
        // Only direct children of the root element are scanned.
        foreach (XmlElement xmlElForm in xmlNodeConfiguration)
        {
            // 判断节点是"connectionStrings"
            if (xmlElForm.Name.ToLower() == "connectionstrings")
            {
                XmlNodeList xmlNodeList = xmlElForm.SelectNodes("add");
                if (xmlNodeList.Count > 0)
                {
                    foreach (XmlElement xmlEl in xmlNodeList)
                    {
                        // 判断连接字符串的名称
                        switch (xmlEl.Attributes["name"].InnerXml)
                        {
                            case "website":
                                xmlEl.Attributes["connectionString"].Value = website.Value;
                                break;
                            case "data":
                                xmlEl.Attributes["connectionString"].Value = conn.Value;
                                break;
                            case "defaulttitle":
                                xmlEl.Attributes["connectionString"].Value = defaulttitle.Value;
                                break;
                            case "infouser":
                                xmlEl.Attributes["connectionString"].Value = infouser.Value;
                                break;
                            case "defaultkeywords":
                                xmlEl.Attributes["connectionString"].Value = defaultkeywords.Value;
                                break;
                            case "defaultdescription":
                                xmlEl.Attributes["connectionString"].Value = defaultdescription.Value;
                                break;
                            case "upimagetype":
                                xmlEl.Attributes["connectionString"].Value = upimagetype.Value;
                                break;
                            case "upimagesize":
                                xmlEl.Attributes["connectionString"].Value = upimagesize.Value;
                                break;
                            case "web":
                                xmlEl.Attributes["connectionString"].Value = skin.SelectedValue;
                                break;
                        }
                    }
                }
            }
        }
        // All changes are saved at once, and writing web.config makes ASP.NET restart the
        // application.
        XmlDoc.Save(xmlSpath);

        string filepath = Server.MapPath("../ascx/techang/tongji.ascx");
            // Passing false overwrites the file instead of appending to it, and the text is
            // written in the system's default ANSI encoding.
            StreamWriter sw = new StreamWriter(filepath, false, System.Text.Encoding.Default);
            sw.Write(tongji.Value);
            sw.Close();
        // The absolute URL of this page is handed over, just as login.aspx is in the cookie
        // checks.
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }


}
