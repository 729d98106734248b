/*
 * Runs a content collection job when the page first loads, not on postback. It loads a saved rule
 * from Stc_Collect, chosen by the id query value, into the form controls. It fetches the listing
 * page at the rule's URL and collects every link marked insert-target-url="true". Each link after
 * the first is fetched, and the title, keywords, description and body are cut out with the marker
 * pairs and cleared of the filter words in lv by Infolv. A row is added to Stc_PublicInfo when the
 * title contains ikeywords and the URL is new. The controls carry both the loaded rule and the
 * crawl input, so loading must run first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.Collections.Generic;

public class admin_autocaiji : System.Web.UI.Page
{
    protected RadioButtonList bianma;
    protected HtmlInputText ikeywords;
    protected HtmlInputText url;
    protected HtmlInputText t1;
    protected HtmlInputText t2;
    protected DropDownList classid;
    protected HtmlInputText k1;
    protected HtmlInputText k2;
    protected HtmlInputText s1;
    protected HtmlInputText s2;
    protected HtmlTextArea lv;
    protected HtmlTextArea n1;
    protected HtmlTextArea n2;
    protected RadioButtonList htmlor;
    protected HtmlInputText infotitle;
    protected HtmlInputText infokeywords;
    protected HtmlTextArea infodescription;
    protected TextBox infotext;
    protected Panel Panel1;
    protected HtmlInputHidden webinfo;
    protected HtmlInputHidden idinfo;
    protected HtmlForm form1;

    /// <summary>
    /// Helper used to fill the classid drop-down from a query.
    /// </summary>
    List list = new List();
    Publicconfig Publicconfig1 = new Publicconfig();
    /// <summary>
    /// Holds the connection opened before the crawl loop and closed after it; every Stc_Imgs query,
    /// duplicate check and insert in the loop runs on it.
    /// </summary>
    Conn StcConn = new Conn();
    /// <summary>
    /// Picurl picked from Stc_Imgs for the current link; it is reused in the body image replacement
    /// and in the insert values.
    /// </summary>
    protected string _inkey = "";
    
    
    protected void Page_Load(object sender, EventArgs e)
    {   //如果不为真表示页面首次打开
        // The whole collection run sits inside this check, so it happens on the first GET only and
        // a postback does none of it.
        if (!IsPostBack)
        {
            Panel1.Visible = false;
            try
            {

                if (Request.QueryString["id"] != null) 
                {
                   
                    // The class list must be bound before classid.SelectedValue is set below,
                    // because setting a value that is not yet in the list throws.
                    list.Listclass(classid,"select ChannelID,classname as ChannelName from [bzcms_class] where classtype='info'");
                   // Convert.ToInt32 turns a non-numeric id into an exception, which the catch
                   // below absorbs, so no SQL text comes from the raw query value.
                   StcConn.Xiandatadrmytime("select * from Stc_Collect Where id=" + Convert.ToInt32(Request.QueryString["id"]) + "");
                    while (StcConn.dr.Read())
                     {
                      ikeywords.Value = Clean.Decodecai(StcConn.dr["Title"].ToString()); 
                      url.Value = Clean.Decodecai(StcConn.dr["Sourceurl"].ToString());                      
                      classid.SelectedValue = Clean.Decodecai(StcConn.dr["infoclass"].ToString()); 
                      bianma.SelectedValue = Clean.Decodecai(StcConn.dr["bianma"].ToString());
                      t1.Value = Clean.Decodecai(StcConn.dr["Ts"].ToString());
                      t2.Value = Clean.Decodecai(StcConn.dr["Te"].ToString());
                      k1.Value = Clean.Decodecai(StcConn.dr["Ks"].ToString());
                      k2.Value = Clean.Decodecai(StcConn.dr["Ke"].ToString());
                      s1.Value = Clean.Decodecai(StcConn.dr["Ss"].ToString());
                      s2.Value = Clean.Decodecai(StcConn.dr["Se"].ToString());                        
                      n1.Value = Clean.Decodecai(StcConn.dr["Ns"].ToString()); 
                      n2.Value = Clean.Decodecai(StcConn.dr["Ne"].ToString());                     
                      // Filter words are stored with }}||{{ between them; turning that into |
                      // gives the form Infolv splits on.
                      lv.Value = Clean.Decodecai(StcConn.dr["QFilter"].ToString()).Replace("}}||{{", "|");
                     }
                    StcConn.dr.Close();
                    StcConn.ConnClosemytime();
                }
            }
            catch
            {
            // Any failure while loading the rule leaves the remaining fields empty, and the crawl
            // below still runs with whatever was set.
            StcConn.dr.Close();//关闭读取
            StcConn.ConnClosemytime();
            }

           
            StcConn.ConnOpenmytime();
            string str = Clean.Encode(url.Value.ToString());
             // The fetched listing HTML, read with the chosen encoding, is kept in the hidden
             // webinfo field, and the regex below reads it from there.
             webinfo.Value = Publicconfig1.getsearchweb(str, bianma.SelectedValue.ToString());
            string strRegex = "http://(.+?)(?=\"?\\s*insert-target-url=\"true\">)";
            Regex r = new Regex(strRegex, RegexOptions.IgnoreCase);
            MatchCollection m = r.Matches(webinfo.Value);
            for (int i = 0; i <= m.Count - 1; i++)
            {//如果为真i等于0
                // Match 0 is skipped, so only the second and later links are fetched.
                if (i == 0)
                {
                }
                else
                {
                    idinfo.Value = Publicconfig1.getsearchweb(m[i].Value, bianma.SelectedValue.ToString());

                    // Each of the t, k and s pairs is passed as the start and end arguments of
                    // GetContent on the fetched item page, with mode 2; the result is encoded and
                    // then filtered.
                    string stitle = Infolv(Clean.Encode(Publicconfig1.GetContent(idinfo.Value, "" + t1.Value + "", "" + t2.Value + "", 2)));
                    string skeywords = Infolv(Clean.Encode(Publicconfig1.GetContent(idinfo.Value, "" + k1.Value + "", "" + k2.Value + "", 2)));
                    string sdescription = Infolv(Clean.Encode(Publicconfig1.GetContent(idinfo.Value, "" + s1.Value + "", "" + s2.Value + "", 2)));
                    OleDbCommand CmdImgs = new OleDbCommand("SELECT * FROM Stc_Imgs", StcConn.connmytime);
                    OleDbDataAdapter adapterImgs = new OleDbDataAdapter();
                    adapterImgs.SelectCommand = CmdImgs;
                    DataSet dsImgs = new DataSet();
                    adapterImgs.Fill(dsImgs, "Stc_Imgs");
                    if (dsImgs.Tables["Stc_Imgs"].Rows.Count != 0)
                    {//循环语句
                        // A new Random is made on each pass and Next(i1) returns a value in [0,
                        // i1), which is 0 when i1 is 0. Only the last pass's pick survives, so for
                        // 3 rows _inkey comes from row 0 or row 1.
                        for (int i1 = 0; i1 < dsImgs.Tables["Stc_Imgs"].Rows.Count; i1++)
                        {//随机函数
                            Random rndE = new Random();
                            //值
                            _inkey = dsImgs.Tables["Stc_Imgs"].Rows[rndE.Next(i1)]["Picurl"].ToString();
                        }
                    }
                    //判断采集的方式,如果为整页,否则就是截取,因为模板页就是静态的

                    string infotext = "";
                    // A value of "0" picks whole-page cleanup of the body between n1 and n2. Any
                    // other value only filters and encodes the body.
                    if (htmlor.SelectedValue == "0")//如果为真整页采集
                    {
                        string HTML = Publicconfig1.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2);
                        Regex rhref = new Regex("(?i)(href|src)=['\"]?([^\\s>'\"]*)[\"]?");
                        MatchCollection mhref = rhref.Matches(HTML);
                        foreach (Match mh in mhref)
                        {
                            // Removes every occurrence, anywhere in the HTML, of each href/src
                            // value and of the attribute name itself, not just the attribute.
                            HTML = HTML.Replace("" + mh.Groups[2].Value + "", "").Replace("" + mh.Groups[1].Value + "", "");


                        }
                        HTML = HTML.Replace("<a", "<&nbsp;a").Replace("<script", "<&nbsp;script");
                        HTML = System.Text.RegularExpressions.Regex.Replace(HTML, "<(script|style)[^>]*>(.|\n)*?</(script|style)>", "");
                        //去除其他HTML标记  
                        string new_ = @"<HTML(.|\n)*?>|<STRONG>|</STRONG>|<B>|</B>|<FONT>|</FONT>|<a(.|\n)*?>|</a>|<DIV>|</DIV>|<SPAN>|</SPAN>|<IFRAME(.|\n)*?>|</IFRAME>";
                        HTML = System.Text.RegularExpressions.Regex.Replace(HTML, new_, "", RegexOptions.IgnoreCase);
                        // Runs the filter words, restores the escaped tags, then rewrites each
                        // <img src="...> as an img tag pointing at _inkey.
                        infotext = System.Text.RegularExpressions.Regex.Replace(Infolv(HTML).Replace("<&nbsp;a", "<a").Replace("<&nbsp;script", "<script"), "<img src=\"(.|\n)*?>", "<img src=\"" + _inkey + "\">");
                    }
                    else
                    {
                        // Here each img tag is replaced by the bare _inkey text, with no tag
                        // around it, after filtering and encoding.
                        infotext = System.Text.RegularExpressions.Regex.Replace(Clean.Encode(Infolv(Publicconfig1.GetContent(idinfo.Value, "" + n1.Value + "", "" + n2.Value + "", 2))), "<img src=\"(.|\n)*?>", _inkey);
                        //采集出来带图片的信息
                        }
                    int st_classname = Convert.ToInt32(Clean.Encode(classid.SelectedValue.ToString()));
                    System.DateTime systemtime = System.DateTime.Now;
                    // The time of the insert, as a string in the current culture's DateTime
                    // format, goes into Addtime.
                    string stcount = Clean.Encode(systemtime.ToString());
                    // IndexOf returns 0 for an empty string, so an empty ikeywords lets every
                    // title through; otherwise the title must contain it, case-sensitively.
                    if (stitle.IndexOf(ikeywords.Value.ToString()) < 0)
                    {//如果为真表示不符合
                        
                    }
                    else
                    {

                        // OleDb binds the ? by position, so the @SourceUrl name is not used for
                        // matching. A count of 0 means the link has not been stored before.
                        OleDbCommand CmdExist1 = new OleDbCommand("select count(*) from Stc_PublicInfo where SourceUrl=?", StcConn.connmytime);
                        CmdExist1.Parameters.AddWithValue("@SourceUrl", m[i].Value);
                        int selempty1 = Convert.ToInt32(CmdExist1.ExecuteScalar());
                        if (selempty1 == 0)
                        {
                            // Each text value is put inside quotes with single quotes doubled.
                            // Closeornot is written as '1', which is the value the list control
                            // filters on.
                            string  Insertimformation = "INSERT INTO Stc_PublicInfo(Title,Author,Copyfrom,SourceUrl,Infoclass,Infoid,Inputer,Content,Smallpicurl, Largepicurl, Hits,Digg,Stampflag,Hasaffix,Tagword,Addtime,Modifytime,Closeornot,Subclass)values('" + _inkey.Replace("'", "''") + stitle.Replace("'", "''") + "','','','" + m[i].Value.Replace("'", "''") + "'," + st_classname + ",'','" + _inkey.Replace("'", "''") + skeywords.Replace("'", "''") + "','" + sdescription.Replace("'", "''") + "','','" + infotext.Replace("'", "''") + "','0','0','','0','','" + stcount.Replace("'", "''") + "','','1','0')";
                            OleDbCommand Insertinformation1;
                            
                            Insertinformation1 = new OleDbCommand(Insertimformation, StcConn.connmytime);
                            Insertinformation1.ExecuteNonQuery();

                        }
                      
                    }
                }

            }

            // Closes the connection opened before the loop, once every link has been handled.
            StcConn.ConnClosemytime();
            }



        }
       
    /// <summary>
    /// 过滤掉无用的关键词
    /// </summary>
    public string Infolv(string str)
    {
      // An empty filter returns the input unchanged.
      if (lv.Value != "")
      {
          // This rewrites lv.Value itself on every call, so the cleaned text is also what the
          // field shows afterwards.
          lv.Value = lv.Value.Replace("<br>", "\n").Replace("<br />", "");
          foreach (string Str in lv.Value.Split('|'))
          {
              //替换收集的信息
              string word = Clean.Decodecai(Str);
              if (!string.IsNullOrEmpty(word))
              {
                  // Removes every exact, case-sensitive occurrence; with filter ad|promo, "promo
                  // text ad" becomes " text ".
                  str = str.Replace(word, "");
              }

              
          }
      }



      return (str);

  }
    
}
