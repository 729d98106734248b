/*
 * Fetches item details from the Top API for every numeric id found in a category's page files and
 * writes each response body, passed through Clean.Api, to a UTF-8 text file named after the id
 * under /dataapi. Page_Load, on the first visit only, checks the admin cookie, shows the "Qqxicon"
 * connection string in apipage and fills classid from Api_styleClass. Submit1_ServerClick splits
 * sq.Apikey() on '|' into key entries, each split on ',' into app key and secret, and reads
 * /data/{class}_{n}.txt for n from 1 to Publicconfig.apipage. abpage counts requests across all
 * page files and controls when the loop moves to the next key entry.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Top;
using Top.Api;
using Top.Api.Request;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public class admin_editapiproduct : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList classid;
    protected HtmlInputText apipage;
    protected HtmlInputSubmit Submit1;
    protected Label message;
    protected HtmlForm form1;

    Conn sq = new Conn();

    Text text = new Text();

    List clist = new List();

    Publicconfig P_config = new Publicconfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            if (Request.Cookies["admin"] == null)
            {
                Jscript.Url("login.aspx");
            }
            else
            {
                apipage.Value = System.Configuration.ConfigurationManager.ConnectionStrings["Qqxicon"].ConnectionString.ToString();
                clist.Listclassapi(classid, "select LClassID as apiClassID,LClsaaName as apiClassName from [Api_styleClass]");
            }
        }
    }

    protected void Submit1_ServerClick(object sender, EventArgs e)
    {

        // The /dataapi directory is created first so the StreamWriter calls below have a folder to
        // write into.
        if (System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath("/dataapi")) == false)
        {
            System.IO.Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath("/dataapi"));
        }

        int abpage = 0;
        bool isdodo = true;
        string appid = sq.Apikey();
        string[] appid1 = appid.Split('|');
        // apikk is 1-based and is also raised inside the inner loop when a key entry's quota is
        // reached.
        for (int apikk = 1; apikk <= appid1.Length; apikk++)
        {
            for (int apikkp = 1; apikkp <= Publicconfig.apipage; apikkp++)
            {
                System.IO.FileInfo fpage = new System.IO.FileInfo(Server.MapPath("/data/" + classid.SelectedValue.ToString() + "_" + apikkp + ".txt"));
                // A missing page file counts as length 0.
                long flen = fpage.Exists ? fpage.Length : 0;   //没有这一页的文件就跳过
                // Both missing files and files under 2048 bytes are skipped.
                if (flen < 2048)
                {
                    continue;
                }

                string slsql = text.Textpath("/data/" + classid.SelectedValue + "_" + apikkp + ".txt");
                // The lookbehind takes each digit run directly after a '/', so ".../item/12345"
                // yields "12345".
                string checkforumlist = "(?<=\\/)\\d+";
                Regex regexlist = new Regex(checkforumlist, RegexOptions.IgnoreCase);
                MatchCollection mclist = regexlist.Matches(slsql);
                for (int abyki = 0; abyki <= mclist.Count - 1; abyki++)
                {
                    abpage++;
                    // With 3 key entries and apikk 4 the index wraps to 0.
                    string[] appid2 = appid1[(apikk - 1) % appid1.Length].Split(',');   //key用完后从第一个key重新轮用
                     ITopClient downclient = new DefaultTopClient(Publicconfig.apiurl, appid2.Length == 0 ? "" : appid2[0], appid2[1]);
                     TaobaokeItemsDetailGetRequest downreq = new TaobaokeItemsDetailGetRequest();
                     downreq.Fields = "num_iid,title,picture,promotion_link";
                     // Each request asks for a single id.
                     downreq.NumIids = mclist[abyki].ToString();
                     downreq.Pid = Publicconfig.pid;
                     var downsb = downclient.Execute(downreq);
                     // Integer division sets the switch points: with approle 100, abpage 100 gives
                     // 100/1 and moves to key 2, and abpage 200 gives 200/2 and moves to key 3.
                     if (abpage / apikk == Publicconfig.approle)
                     {
                         isdodo = false;
                         //生成api文件
                         string userapix = Server.MapPath("/dataapi" + "/" + mclist[abyki].ToString() + ".txt");
                         // Passing false overwrites any existing file for the same id.
                         System.IO.StreamWriter objWriter = new System.IO.StreamWriter(userapix, false, System.Text.Encoding.UTF8);
                         objWriter.Write(Clean.Api(downsb.Body));
                         objWriter.Close();
                         apikk++;
                     }
                     else
                     {
                         string userapix = Server.MapPath("/dataapi" + "/" + mclist[abyki].ToString() + ".txt");
                         System.IO.StreamWriter objWriter = new System.IO.StreamWriter(userapix, false, System.Text.Encoding.UTF8);
                         objWriter.Write(Clean.Api(downsb.Body));
                         objWriter.Close();
                     }
                }
            }
            // Once a key switch has happened, the outer loop ends after the current pass over the
            // page files.
            if (isdodo == false)
            {
                break;
            }
        }

        Jscript.Alert("分类【" + classid.SelectedItem.Text.ToString() + "】数据生成API文件成功～");

        Jscript.Url("" + Request.Url.AbsoluteUri + "");



    }
}
