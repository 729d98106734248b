/*
 * Admin page that edits the site URL and six path settings read from Publicconfig. The first load
 * fills the form from Publicconfig, copies the text of ../web.config into Hidden1, and adds a
 * confirm prompt to Submit1. On submit, web.config is rewritten by replacing the current
 * Publicconfig values with the form values. Matching add entries in /bin/publicconfig.config are
 * then updated, and the page reloads. The replacements look for the values Publicconfig holds at
 * submit time, so only text that still equals those values changes.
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
using System.Xml;

public partial class admin_url : System.Web.UI.Page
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
                url.Value = Publicconfig.url;
                this.list.Value= Publicconfig.list;
                this.news.Value = Publicconfig.news;
                this.listproduct.Value= Publicconfig.listproduct;
                this.product.Value= Publicconfig.product;
                this.outshop.Value = Publicconfig.outshop;
                this.outproduct.Value= Publicconfig.outproduct;
              
                // Hidden1 carries the config text in the form, but Submit1 fills it again from a
                // fresh read before using it.
                Hidden1.Value = text.Textpath("../web.config");

            }
            // The confirm runs in the browser, and Cancel returns false, which stops the postback.
            Submit1.Attributes.Add("onclick", "return confirm('确定修改吗？');");
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string savepath;
        savepath = Server.MapPath("../web.config");

        Hidden1.Value =text.Textpath("../web.config").Replace("" +Publicconfig.url, "" + url.Value);

        // Path settings are matched with a leading slash. For example, changing news to info turns
        // /news into /info, while news text with no slash in front is left alone.
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.list, "/" + this.list.Value);
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.news, "/" + news.Value);
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.listproduct, "/" + this.listproduct.Value);
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.product, "/" + this.product.Value);
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.outshop, "/" + this.outshop.Value);
        Hidden1.Value = Hidden1.Value.Replace("/" + Publicconfig.outproduct, "/" + this.outproduct.Value);

        // Looks for the data file reference built from the stored URL and writes it with _qian81_
        // in place of #qian81# in the name.
        Hidden1.Value = Hidden1.Value.Replace("" + Publicconfig.url+ "/#qian81#.data", "" + url.Value + "/_qian81_.data");

        // Overwrites web.config using Encoding.Default, the system ANSI code page. Writing
        // web.config makes ASP.NET restart the application.
        StreamWriter sw = new StreamWriter(savepath, false, Encoding.Default);
        sw.Write(Hidden1.Value);
        sw.Close();


        // The leading slash makes MapPath resolve from the site root, unlike the ../ paths above.
        string xmlFile = Server.MapPath("/bin/publicconfig.config");
        XmlDocument xmlDoc = new XmlDocument();

        xmlDoc.Load(xmlFile);
        // Only direct children of the root named add in any letter case are searched, and within
        // each one only its own add children.
        XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("*");
        foreach (XmlElement node in nodes)
        {
            if (node.Name.ToLower() == "add")
            {
                XmlNodeList settings = node.SelectNodes("add");
                if (settings.Count > 0)
                {
                    
                    foreach (XmlElement setting in settings)
                    {
                        // Keys other than the seven handled below keep their values.
                        string key = setting.Attributes["key"].InnerXml;

                        switch (key)
                        {
                            case "url":
                                {
                                    setting.Attributes["value"].Value = url.Value;
                                    break;

                                }


                            case "list":
                                {
                                    setting.Attributes["value"].Value = this.list.Value;
                                    break;

                                }
                            case "news":
                                {
                                    setting.Attributes["value"].Value = news.Value;
                                    break;

                                }

                            case "listproduct":
                                {
                                    setting.Attributes["value"].Value = this.listproduct.Value;
                                    break;

                                }
                            case "product":
                                {
                                    setting.Attributes["value"].Value = this.product.Value;
                                    break;

                                }
                            case "outshop":
                                {
                                    setting.Attributes["value"].Value = this.outshop.Value;
                                    break;

                                }
                            case "outproduct":
                                {
                                    setting.Attributes["value"].Value = this.outproduct.Value;
                                    break;

                                }

                        }

                        
                        

                    }
                }
            }
        }

        // All edits are saved together. The redirect then reloads the page as a first load.
        xmlDoc.Save(xmlFile);
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
