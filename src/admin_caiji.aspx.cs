/*
 * Scrapes articles from another site into the CMS. It keeps per-source extraction settings in
 * confpic, can preview one scraped article, and can bulk-insert scraped articles into biaotilvyou.
 * Choosing a collection point in iurl loads its saved start/end markers into the form. Submit1
 * either saves those markers back or fetches the list page and fills the preview fields from one
 * entry. Submit2 fetches the same list page and inserts every qualifying entry. Each path fetches
 * pages with publicconfig.getsearchweb in the chosen encoding, cuts fields out with GetContent
 * between marker pairs, and strips the filter words in lv through Infolv.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Collections.Generic;
public partial class admin_caiji : System.Web.UI.Page
{
    List list=new List();    //类实例化
    Publicconfig publicconfig=new Publicconfig();
    Conn conn=new Conn();
    /// <summary>
    /// Prefix read from the database. It is prepended to titles and keywords and replaces every
    /// {&amp;&amp;} placeholder in the body. It stays "" when no row is found, so nothing is
    /// prepended.
    /// </summary>
    protected string _inkey ="";
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!Page.IsPostBack)
        {
            //判断是否登录
            if(Request.Cookies["loginok"] == null)
            {
                // Only the presence of the loginok cookie is tested, not its value.
                Jscript.Url("login_1.aspx");
            }else{
            Panel1.Visible=false;
            // Fills the category, tag and collection-point dropdowns; iurl's values are confpic
            // ids, which the save and load handlers use as the row key.
            list.Listclass(classid,"select ChannelID,classname as ChannelName from [bzcms_class] where classtype='info'");          //分类调用
            list.Listkeyword(infokeys,"select id as KeywordID,keywordtitle as Keywordname from [p_keywords]");   //标签表示
            list.Listurl(iurl,"select id as urlClassID,url as urlClassName from [confpic]");   //采集列表
            infotime.Value= System.DateTime.Now.ToShortDateString();          
            }
        }
    }

    //保存设置_如果打钩进入采集设置_入库并修改设置//
    protected void Submit1_ServerClick(object sender, EventArgs e)
    { 
        // Checked means save the form as the selected collection point's settings; unchecked means
        // run a one-article preview.
        if(xuan.Checked==true)
        {
           string siteUrl = Clean.Encode(url.Value.ToString());  //本站URL
           string keywords = Clean.Encode(ikeywords.Value.ToString());  //采集关键词
           int id = Convert.ToInt32(classid.SelectedValue.ToString());   //自动分类
           string _keywords1= Clean.Encode(s1.Value.ToString());  //keywords开始   
           string _keywords2= Clean.Encode(s2.Value.ToString());  //keyword结束
           string _biaoti1= Clean.Encode(t1.Value.ToString());      //文章标题开始
           string _biaoti2= Clean.Encode(t2.Value.ToString());      //文章标题结束
           string _keyw1= Clean.Encode(k1.Value.ToString());        //关键词开始
           string _keyw2= Clean.Encode(k2.Value.ToString());        //关键词结束
           string _headimg1= Clean.Encode(n1.Value.ToString());     //头部开始
           string _headimg2= Clean.Encode(n2.Value.ToString());     //头部结束
           string _bianma= Clean.Encode(bianma.SelectedValue.ToString());     //编码
           // Filter words are separated by '|'. Before saving, each '|' becomes the literal text
           // "/r/n" and '^' is dropped, and iurl_SelectedIndexChanged turns "/r/n" back into '|'.
           // Example: "ad|promo^" is stored as "ad/r/npromo".
           string _li=Clean.Encode(lv.Value.Replace("|","/r/n").Replace("^",""));//去过滤        
           int pointId = Convert.ToInt32(iurl.SelectedValue);   //采集点
           conn.ConnOpen();
           // OleDb binds ? placeholders by position, so the AddWithValue order below must follow
           // the column order in the SQL; the @names are ignored. s1/s2 go to k1/k2, k1/k2 to
           // k5/k6 and n1/n2 to k7/k8, matching how they are read back.
           OleDbCommand updateCmd = new OleDbCommand("update confpic set url=?,k3=?,k4=?,t1=?,t2=?,classid=?,k5=?,k6=?,k1=?,k2=?,k7=?,k8=?,k9=? where id=?", conn.conn);
           updateCmd.Parameters.AddWithValue("@url", siteUrl);
           updateCmd.Parameters.AddWithValue("@k3", keywords);
           updateCmd.Parameters.AddWithValue("@k4", _bianma);
           updateCmd.Parameters.AddWithValue("@t1", _biaoti1);
           updateCmd.Parameters.AddWithValue("@t2", _biaoti2);
           updateCmd.Parameters.AddWithValue("@classid", id);
           updateCmd.Parameters.AddWithValue("@k5", _keyw1);
           updateCmd.Parameters.AddWithValue("@k6", _keyw2);
           updateCmd.Parameters.AddWithValue("@k1", _keywords1);
           updateCmd.Parameters.AddWithValue("@k2", _keywords2);
           updateCmd.Parameters.AddWithValue("@k7", _headimg1);
           updateCmd.Parameters.AddWithValue("@k8", _headimg2);
           updateCmd.Parameters.AddWithValue("@k9", _li);
           updateCmd.Parameters.AddWithValue("@id", pointId);
           updateCmd.ExecuteNonQuery();
           conn.ConnClose();
           Jscript.Alert("采集点保存成功，请打开第二个选项继续采集！");
           // Reloading the same URL makes the next request a non-postback load, so the dropdowns
           // are refilled.
           Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }else{
            //自动获取关键词处理//
           string siteUrl = Clean.Encode(url.Value.ToString());  //本站URL
           webinfo.Value =publicconfig.getsearchweb(siteUrl,bianma.SelectedValue.ToString());
           // Each list entry is a td cell with exactly these attributes; the lazy match stops at
           // the first </td>, and (.|\n) lets a cell span lines.
           string pattern = "<td width=\"80%\" align=\"left\" valign=\"middle\">(.|\\n)*?<\\/td>";
           Regex listRegex = new Regex(pattern, RegexOptions.IgnoreCase);  //分割信息saixuan
           MatchCollection matches = listRegex.Matches(webinfo.Value);        //数组
           conn.ConnOpen();
           // With top 1 the table holds at most one row, the newest confpic row with a non-empty
           // k5.
           OleDbCommand cmd = new OleDbCommand("select top 1 k5 from confpic where k5 != '' order by id desc", conn.conn);
           OleDbDataAdapter adapter = new OleDbDataAdapter();
           adapter.SelectCommand = cmd;             //表连接
           DataSet ds = new DataSet();      //建立一个DataSet结果集
           adapter.Fill(ds, "biaoti");            //"biaoti" //DATAAPDATER数据适配器
           conn.ConnClose();           
           

           if(ds.Tables["biaoti"].Rows.Count != 0)
           {              

               // With one row the loop runs once with i = 0, and Random.Next(0) returns 0, so
               // _inkey becomes that row's k5.
               for (int i = 0;i < ds.Tables["biaoti"].Rows.Count; i++)
               {
                   Random ran = new Random();
                   _inkey = ds.Tables["biaoti"].Rows[ran.Next(i)]["k5"].ToString();
                }
            }
          
            //得到文章列表
            for (int p = 0; p <= matches.Count - 1; p++)
             {


            // Only the second match (index 1) is fetched for the preview; index 0 is skipped here
            // as well as in Submit2.
            if(p==1){
                //循环获取内容
                   idinfo.Value = publicconfig.getsearchweb(Regex.Match(matches[p].Value, "href=\"(.+?)\"").Groups[1].Value,bianma.SelectedValue.ToString());
                   // Markers come from the form as currently shown, so unsaved edits take effect
                   // in the preview.
                   infotitle.Value = _inkey + Infolv(publicconfig.GetContent(idinfo.Value, "" + t1.Value + "", "" + t2.Value + "", 2)); //文章标题
                   infokeywords.Value = Infolv(publicconfig.GetContent(idinfo.Value, "" + k1.Value + "", "" + k2.Value + "", 2));   //关键词获取
                   infodescription.Value = Infolv(publicconfig.GetContent(idinfo.Value, "" + s1.Value + "", "" + s2.Value + "", 2));   //描述
                   // This mode cleans the body harder: it removes images, fixed phrases and
                   // closing div tags before filtering.
                   if (htmlor.SelectedValue == "采集HTML首页本站摘要")
                   {
                    string _headimg1 = publicconfig.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2); //获取内容并转换
                    Regex heeImg=new Regex("<img class=\"lazy\"([\\s\\S]*?)/>");//替换有问题的IMG格式
                     MatchCollection yulanimg = heeImg.Matches(_headimg1);  //创建匹配集合
                     foreach (Match MyItem in yulanimg)    //将匹配引用抛出
                     {//去除加载数据
                         _headimg1 = _headimg1.Replace("" + MyItem.Value + "", "");
                         
                     }
                  
                     _headimg1 = Regex.Replace(_headimg1.Replace("在看|写留言|写留言|在看", "").Replace("点击空白处退出赞赏模式。", ""), "<img([\\s\\S]*?)/>", "");
                     string pattern1 = "<\\/div>";//去除/div标签闭合
                     // Every closing div tag is removed, case-insensitively; opening div tags
                     // remain.
                     _headimg1 = Regex.Replace(_headimg1, "" + pattern1 + "", "", RegexOptions.IgnoreCase);
                     infotext.Text = Regex.Replace(Infolv(_headimg1).Replace("微信号：sample001", "").Replace("高二物理脑洞课", ""), "\\{&&\\}", "" + _inkey + "");//正文部分
                   }
                   else
                   {
                       infotext.Text = Regex.Replace(Infolv(publicconfig.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2)), "\\{&&\\}", "" + _inkey + "");//正文部分
                   }                  
                }               
              
            }//for结束
                         
            Panel1.Visible=true;
        }
       
    }
    
    //采集并入库采集_
    protected void Submit2_ServerClick(object sender, EventArgs e)
    {      
        // One connection is opened here, reused by every query in the loop and closed after it.
        conn.ConnOpen();  //打开数据库
        string siteUrl = Clean.Encode(url.Value.ToString());  //本站URL
        webinfo.Value =publicconfig.getsearchweb(siteUrl,bianma.SelectedValue.ToString());
        string pattern = "<td width=\"80%\" align=\"left\" valign=\"middle\">(.|\\n)*?<\\/td>";
        Regex listRegex = new Regex(pattern, RegexOptions.IgnoreCase);  //分割信息saixuan
        MatchCollection matches = listRegex.Matches(webinfo.Value);        //数组

        int dayCount = 0;          
        for (int p = 0; p <= matches.Count - 1; p++)
        {
            // The first matched cell is skipped, so entries start at index 1.
            if (p ==0)
            { 
            }else
           { 

            // The prefix comes from the newest biaotilvyou row. Each insert below stores _inkey +
            // _title in k5, so once an article has been inserted, the next entry takes that
            // combined value as its prefix.
            OleDbCommand cmd = new OleDbCommand("select top 1 * from biaotilvyou where k5 != '' order by id desc", conn.conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;             //表连接
            DataSet ds = new DataSet();      //建立一个DataSet结果集
            adapter.Fill(ds, "biaoti");            //"biaoti" //DATAAPDATER数据适配器
            
            if (ds.Tables["biaoti"].Rows.Count != 0)
            {              

                for (int i =0;i < ds.Tables["biaoti"].Rows.Count; i++)
                {
                    Random ran = new Random();
                    _inkey = ds.Tables["biaoti"].Rows[ran.Next(i)]["k5"].ToString(); 
                 }
             }

            //循环获取内容
            idinfo.Value = publicconfig.getsearchweb(Regex.Match(matches[p].Value, "href=\"(.+?)\"").Groups[1].Value,bianma.SelectedValue.ToString());
            // Unlike the preview, fields are passed through Clean.Encode before Infolv filters
            // them.
            string _title = Infolv(Clean.Encode(publicconfig.GetContent(idinfo.Value, "" + t1.Value + "", "" + t2.Value + "", 2)));////文章标题  
            string _keywords=Infolv(Clean.Encode(publicconfig.GetContent(idinfo.Value, "" + k1.Value + "", "" + k2.Value + "", 2)));    //关键词获取
            string _description=Infolv(Clean.Encode(publicconfig.GetContent(idinfo.Value, "" + s1.Value + "", "" + s2.Value + "", 2)));  //描述截获
            string str = "";
            if (htmlor.SelectedValue == "采集HTML首页本站摘要")
                {
                    string _headimg1 = publicconfig.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2); //获取内容并转换
                    Regex heeImg=new Regex("<img class=\"lazy\"([\\s\\S]*?)/>");//替换有问题的IMG格式
                     MatchCollection yulanimg = heeImg.Matches(_headimg1);  //创建匹配集合
                     foreach (Match MyItem in yulanimg)    //将匹配引用抛出
                     {//去除加载数据
                         _headimg1 = _headimg1.Replace("" + MyItem.Value + "", "");
                         
                     }
                  
                     _headimg1 = Regex.Replace(_headimg1.Replace("微信号：sample001", "").Replace("点击空白处退出赞赏模式。", ""), "<img([\\s\\S]*?)/>", "");
                     string pattern1 = "<\\/div>";//去除/div标签闭合
                     _headimg1 = Regex.Replace(_headimg1, "" + pattern1 + "", "", RegexOptions.IgnoreCase);
                     str =Clean.Encode(Regex.Replace(Infolv(_headimg1).Replace("微信号：sample001", "").Replace("高二物理脑洞课", ""), "\\{&&\\}", "" + _inkey + ""));//正文部分
                    
                   }
                   else
                   {
                    str = Regex.Replace(Clean.Encode(Infolv(publicconfig.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2))), "\\{&&\\}", "" + _inkey + "");//正文部分
                   }   

            
            // Every inserted entry gets the same category from the dropdown.
            int iClassId = Convert.ToInt32(Clean.Encode(classid.SelectedValue.ToString()));      
            DateTime _infotime= System.DateTime.Now;

            // Spreads publish dates out. Starting with dayCount 0: p=1 is +1 day, p=2 is +2, p=3
            // is +2 (since p%3==0), p=4 is +3, p=5 is +4, p=6 is +4. Each index divisible by 3
            // reuses the previous offset.
            if (p % 3 == 0)
            {
                _infotime = _infotime.AddDays(dayCount);
            }
            else
            {
                _infotime = _infotime.AddDays(dayCount + 1);//计算天数
                dayCount++;
            }

            // Only titles containing the collection keyword are stored; an empty keyword makes
            // IndexOf return 0, so every title passes.
            if (_title.IndexOf(ikeywords.Value.ToString()) < 0)
            {

            }
            else
            {
               // Duplicates are detected by the raw list-cell HTML stored in biaoti, not by the
               // scraped title.
               OleDbCommand countCmd = new OleDbCommand("select count(*) from biaotilvyou where biaoti=?", conn.conn);
               countCmd.Parameters.AddWithValue("@biaoti", matches[p].Value);
               int existCount = Convert.ToInt32(countCmd.ExecuteScalar());
               if (existCount ==0)
                {
                OleDbCommand insertCmd = new OleDbCommand("Insert into biaotilvyou(k5,biaoti,lanmu,ico,keti,content,bgtime) values(?,?,?,?,?,?,?)", conn.conn);//插入数据库        
                insertCmd.Parameters.AddWithValue("@k5", _inkey + _title);
                insertCmd.Parameters.AddWithValue("@biaoti", matches[p].Value);
                insertCmd.Parameters.AddWithValue("@lanmu", iClassId.ToString());
                insertCmd.Parameters.AddWithValue("@ico", _inkey + _keywords);
                insertCmd.Parameters.AddWithValue("@keti", _description);
                insertCmd.Parameters.AddWithValue("@content", str);
                // The date is stored as text in the server culture's DateTime format.
                insertCmd.Parameters.AddWithValue("@bgtime", _infotime.ToString());

                insertCmd.ExecuteNonQuery();  //插入数据库              
                }
            }           

                

                  
            }

        }//for结束
        conn.conn.Close();   //关闭数据库   
        Jscript.Alert("入库完毕！");
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }        

    //数据库获取采集设置
    protected void iurl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The selected value is parsed to an int, so the concatenated query below holds only a
      // number.
      int iD = Convert.ToInt32(Clean.Encode(iurl.SelectedValue.ToString()));

      try
      {
         conn.Xiandatadr("SELECT * FROM confpic where ID=" + iD + "");     //找到采集点
         // The form fields are overwritten from each row read; the column mapping mirrors the save
         // in Submit1.
         while (conn.dr.Read())
         {
            ikeywords.Value = Clean.Decodecai(conn.dr["k3"].ToString());  //采集关键词
            url.Value = Clean.Decodecai(conn.dr["url"].ToString());       //本站URL
            classid.SelectedValue = Clean.Decodecai(conn.dr["classid"].ToString()); //分类
            bianma.SelectedValue = Clean.Decodecai(conn.dr["k4"].ToString()); //编码
            t1.Value = Clean.Decodecai(conn.dr["t1"].ToString());       //文章标题开始
            t2.Value = Clean.Decodecai(conn.dr["t2"].ToString());       //文章标题结束
            k1.Value = Clean.Decodecai(conn.dr["k5"].ToString());       //关键词开始
            k2.Value = Clean.Decodecai(conn.dr["k6"].ToString());       //关键词结束
            s1.Value = Clean.Decodecai(conn.dr["k1"].ToString());       //描述开始
            s2.Value = Clean.Decodecai(conn.dr["k2"].ToString());       //描述结束
            n1.Value = Clean.Decodecai(conn.dr["k7"].ToString());       //头部开始
            n2.Value = Clean.Decodecai(conn.dr["k8"].ToString());       //头部结束
            // Restores the '|' separators that were stored as "/r/n".
            lv.Value = Clean.Decodecai(conn.dr["k9"].ToString()).Replace("/r/n","|");   //过滤         
            
          }
         conn.dr.Close();
         conn.ConnClose();
      }
      catch
      {
          // On any error the reader and connection are closed, the form may be left partly filled,
          // and no message is shown.
          conn.dr.Close();           // 关闭对象
          conn.ConnClose();          //关闭数据库
      }
    }


    //正文过滤^字符处理方式
    public string Infolv(string str)
    {
        // An empty filter list returns the text unchanged.
        if(lv.Value =="")
        {
        }else{       //替换^符号，使取不重复//     
        // This rewrites lv.Value itself, dropping '^' and CRLF pairs, so later calls and the form
        // field see the stripped list.
        lv.Value=lv.Value.Replace("^","").Replace("\r\n","");
        // Each '|'-separated word is decoded with Clean.Decodecai and every occurrence of it is
        // removed. Example: "ad|promo" deletes both words wherever they appear.
        string[] words = lv.Value.Split('|'); foreach (string val in words) {str = str.Replace(Clean.Decodecai(val), "");}
        }
        return str;
    }
}
