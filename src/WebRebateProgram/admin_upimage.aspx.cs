/*
 * Manages the files under ./images/ and the skin.css one folder up. A first load with an AdminName
 * cookie shows skin.css in jscode and lists the image folder in ListBox1. Submit1 saves an upload
 * under its own name, but only if it decodes as an image and its extension is allowed. Submit2
 * overwrites skin.css with the text area and Submit3 deletes the selected image; each then reloads
 * the current URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace WebRebateProgram
{
    public class admin_upimage : System.Web.UI.Page
    {
        private List list = new List();
        private Text text = new Text();
        protected HtmlHead Head1;
        protected HtmlTextArea jscode;
        protected HtmlInputFile File1;
        protected ListBox ListBox1;
        protected HtmlInputSubmit Submit1;
        protected HtmlInputSubmit Submit2;
        protected HtmlInputSubmit Submit3;
        protected HtmlForm form1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Cookies["AdminName"] == null)
                {
                    Jscript.Url("admin_login.aspx");
                }
                else
                {
                    jscode.Value = text.Textpath("./../skin.css").Replace("<", "<");

                    list.Listfile(ListBox1, "./images/");
                }
            }
        }
        protected void Submit1_ServerClick(object sender, EventArgs e)
        {
            string fileName = File1.PostedFile.FileName;
            // This strips any client directory part; with no separator, -1 + 1 = 0 keeps the whole
            // name.
            string lastName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // name is the extension with its dot, for example ".png" from "logo.png".
            string name = lastName.Substring(lastName.LastIndexOf("."));
            string file = ",.jpg.jpeg.gif.png.bmp.";
            try
            {
                System.IO.Stream fileValue = File1.PostedFile.InputStream;
                // Image.FromStream throws on data it cannot decode, and the catch turns that into
                // an alert and an early return; an image of zero area is refused as well.
                System.Drawing.Image img = System.Drawing.Image.FromStream(fileValue);
                if ((img.Width * img.Height) < 1)
                {
                    Jscript.Alert("ϴIJͼƬļ");
                    img.Dispose();
                    return;
                }
            }
            catch
            {
                Jscript.Alert("ϴIJͼƬļ");
                return;
            }
            // IndexOf is a plain substring test, so ".png" matches inside ".png." in the list; it
            // is case-sensitive, so ".PNG" is refused.
            if (file.IndexOf(name.ToString()) < 0)
            {
                Jscript.Alert("ֻϴ," + file + "ļ");
                Jscript.Url("" + Request.Url.AbsoluteUri + "");
            }
            else
            {
                // SaveAs writes under the client's file name and replaces any file of that name
                // already in ./images/.
                File1.PostedFile.SaveAs(Server.MapPath("./images/" + lastName + ""));
                Jscript.Url("" + Request.Url.AbsoluteUri + "");
            }
        }
        protected void Submit2_ServerClick(object sender, EventArgs e)
        {
            string file = Server.MapPath("./../skin.css");
            // The file is truncated and written in the system default encoding, like the read side
            // shown in jscode.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(file, false, System.Text.Encoding.Default);
            sw.Write(jscode.Value.Replace("<", "<"));
            sw.Close();
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        protected void Submit3_ServerClick(object sender, EventArgs e)
        {
            if (ListBox1.SelectedValue == "")
            {
                Jscript.Url("" + Request.Url.AbsoluteUri + "");
            }
            else
            {
                // The selected list value is taken as a file name inside ./images/.
                System.IO.File.Delete(Server.MapPath("./images/" + ListBox1.SelectedValue.ToString() + ""));
                Jscript.Url("" + Request.Url.AbsoluteUri + "");
            }
        }
    }
}
