/*
 * Fills ASP.NET list controls for admin pages, either from the names found in a folder under the
 * web root or from query results. The directory methods build a one-column DataTable named
 * filename and bind it as both text and value. The query methods pass the SQL to the shared Conn
 * instance's Xiandatads, then bind its ds with hard-coded column names, and most of them insert a
 * fixed default item at the top that is preselected. Listuserhot binds nothing and only inserts a
 * fixed set of organisation names.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
public class List
{
    /// <summary>
    /// One Conn per List instance; every query method calls Xiandatads on it and then reads its ds,
    /// so that call has to come before the DataSource assignment.
    /// </summary>
    Conn conn = new Conn();
    public List()
	{

    }
    /// <summary>
    /// 列出某个目录下的文件
    /// </summary>
    /// <param name="ListBox1"></param>
    /// <param name="strfilepath"></param>
    public void Listfile(ListBox ListBox1, string strfilepath)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add(new System.Data.DataColumn("filename", typeof(string)));
        // strfilepath is mapped as a virtual path against the web root, so it must be a site path
        // such as /upload, not a physical disk path.
        DirectoryInfo dir = new DirectoryInfo(HttpContext.Current.Server.MapPath("" + strfilepath + ""));

        // Adds an empty first row before the files, so a folder with 3 files yields 4 items, the
        // first one blank.
        dt.Rows.Add("");
        // GetFiles lists only the top level of the folder, not files in subfolders.
        FileInfo[] infos = dir.GetFiles();
        for (int i = 0; i < infos.Length; i++)
        {
            //先赋结构值
            FileInfo info = infos[i];
            //在赋值给表
            DataRow row = dt.NewRow();
            row[0] = info.Name;
            dt.Rows.Add(row);
        }
        //把列出来文件添加到listbox下拉
        ListBox1.DataSource = dt;
        //显示文件名
        ListBox1.DataTextField = "filename";
        //实际的值
        ListBox1.DataValueField = "filename";

        //绑定数据到这个地址
        ListBox1.DataBind();
    }
    /// <summary>
    /// 列出某个目录下的子目录
    /// </summary>
    /// <param name="ListBox1"></param>
    /// <param name="strfilepath"></param>
    public void Listskin(ListBox ListBox1, string strfilepath)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add(new System.Data.DataColumn("filename", typeof(string)));
        DirectoryInfo dir = new DirectoryInfo(HttpContext.Current.Server.MapPath("" + strfilepath + ""));
        // Only direct subfolder names are listed, and unlike Listfile no blank row is added first.
        DirectoryInfo[] infos = dir.GetDirectories();
        foreach (DirectoryInfo info in infos)
        {
            //赋值给表
            DataRow row = dt.NewRow();
            row[0] = info.Name;
            dt.Rows.Add(row);
        }
        //把列出来目录添加到listbox下拉
        ListBox1.DataSource = dt;
        //显示目录名
        ListBox1.DataTextField = "filename";
        //实际的值
        ListBox1.DataValueField = "filename";

        //绑定数据到这个地址
        ListBox1.DataBind();
    }
    /// <summary>
    /// 添加下拉
    /// </summary>
    /// <param name="DropDownList1"></param>
    /// <param name="sql"></param>

    public void Listclass(DropDownList DropDownList1, string sql)
    {
        conn.Xiandatads(sql);
        // The query must return ChannelName and ChannelID columns, or DataBind throws.
        DropDownList1.DataTextField = "ChannelName";
        DropDownList1.DataValueField = "ChannelID";

        DropDownList1.DataSource = conn.ds;
        DropDownList1.DataBind();

        // The default item is inserted after DataBind, since binding rebuilds the item list and
        // would drop anything added before it; FindByValue returns the first match, which is this
        // inserted item at index 0.
        DropDownList1.Items.Insert(0, new ListItem("顶级栏目", "0"));
        DropDownList1.Items.FindByValue("0").Selected = true;

    }
    /// <summary>
    /// 添加关键字复选列表
    /// </summary>
    /// <param name="CheckBoxList1"></param>
    /// <param name="sql"></param>
  
    public void Listkeyword(CheckBoxList CheckBoxList1, string sql)
    {
        conn.Xiandatads(sql);
        // Expects Keywordname and KeywordID columns; no default item is added and nothing is
        // checked.
        CheckBoxList1.DataTextField = "Keywordname";
        CheckBoxList1.DataValueField = "KeywordID";

        CheckBoxList1.DataSource = conn.ds;
        CheckBoxList1.DataBind();
    }

    /// <summary>
    /// 添加下拉
    /// </summary>
    /// <param name="DropDownList1"></param>
    /// <param name="sql"></param>
  
    public void Listurl(DropDownList DropDownList1, string sql)
    {
        conn.Xiandatads(sql);
        DropDownList1.DataTextField = "urlClassName";
        DropDownList1.DataValueField = "urlClassID";

        DropDownList1.DataSource = conn.ds;
        DropDownList1.DataBind();

        DropDownList1.Items.Insert(0, new ListItem("顶级栏目", "0"));
        DropDownList1.Items.FindByValue("0").Selected = true;
    }
    /// <summary>
    /// 添加下拉
    /// </summary>
    /// <param name="DropDownList1"></param>
    /// <param name="sql"></param>
  
    public void Listsite(DropDownList DropDownList1, string sql)
    {
        conn.Xiandatads(sql);
        DropDownList1.DataTextField = "Sitename";
        DropDownList1.DataValueField = "SiteID";

        DropDownList1.DataSource = conn.ds;
        DropDownList1.DataBind();
        // Here the default item has an empty value, so the selected value is "" rather than "0".
        DropDownList1.Items.Insert(0, new ListItem("全部", ""));
        DropDownList1.Items.FindByValue("").Selected = true;
    }


    /// <summary>
    /// 添加下拉
    /// </summary>
    /// <param name="DropDownList1"></param>
    /// <param name="sql"></param>
  
    public void Listclassapi(DropDownList DropDownList1, string sql)
    {
        conn.Xiandatads(sql);
        DropDownList1.DataTextField = "apiClassName";
        DropDownList1.DataValueField = "apiClassID";

        DropDownList1.DataSource = conn.ds;
        DropDownList1.DataBind();

        // Two top items share the same text but carry values "" and "0"; the empty one is
        // selected.
        DropDownList1.Items.Insert(0, new ListItem("顶级栏目", ""));
        DropDownList1.Items.Insert(1, new ListItem("顶级栏目", "0"));
        DropDownList1.Items.FindByValue("").Selected = true;
    }

    /// <summary>
    /// 添加某个管理
    /// </summary>
    /// <param name="ListBox1"></param>
    /// <param name="strsql"></param>
    /// <param name="strtext"></param>
    /// <param name="strword"></param>
  
    public void Listadmin(ListBox ListBox1, string strsql, string strtext, string strword)
    {
        conn.Xiandatads(strsql);
        // The caller names the text and value columns, unlike the other query methods.
        ListBox1.DataTextField = strtext;
        ListBox1.DataValueField = strword;
        ListBox1.DataSource = conn.ds;
        ListBox1.DataBind();
        // Inserted at index 0 after binding, so even if a bound row also has value 1, FindByValue
        // selects this item.
        ListBox1.Items.Insert(0, new ListItem("超级管理员权限", "1"));
        ListBox1.Items.FindByValue("1").Selected = true;
    }

    /// <summary>
    /// 会员热门单位
    /// </summary>
    /// <param name="DropDownList1"></param>
  
    public void Listuserhot(DropDownList DropDownList1)
    {
        // Inserts 22 fixed items at indexes 0 to 21, each with value equal to its text except the
        // first, whose value is "0"; any items already in the list end up after them.
        DropDownList1.Items.Insert(0, new ListItem("全部会员单位", "0"));
        DropDownList1.Items.Insert(1, new ListItem("江苏省人民医院", "江苏省人民医院"));
        DropDownList1.Items.Insert(2, new ListItem("国药集团南京医药公司", "国药集团南京医药公司"));
        DropDownList1.Items.Insert(3, new ListItem("江苏省药物依赖性中心", "江苏省药物依赖性中心"));
        DropDownList1.Items.Insert(4, new ListItem("南京市第一医院", "南京市第一医院"));
        DropDownList1.Items.Insert(5, new ListItem("南京市口腔病防治中心", "南京市口腔病防治中心"));
        DropDownList1.Items.Insert(6, new ListItem("苏州大学第二附属医院", "苏州大学第二附属医院"));
        DropDownList1.Items.Insert(7, new ListItem("东南大学附属中大医院", "东南大学附属中大医院"));
        DropDownList1.Items.Insert(8, new ListItem("南京军区南京总医院", "南京军区南京总医院"));
        DropDownList1.Items.Insert(9, new ListItem("南京市中医院", "南京市中医院"));
        DropDownList1.Items.Insert(10, new ListItem("南京市鼓楼医院", "南京市鼓楼医院"));
        DropDownList1.Items.Insert(11, new ListItem("南京医学汪道涵医学防护技术研究所", "南京医学汪道涵医学防护技术研究所"));
        DropDownList1.Items.Insert(12, new ListItem("江苏省中医院", "江苏省中医院"));
        DropDownList1.Items.Insert(13, new ListItem("南京市人民医院", "南京市人民医院"));
        DropDownList1.Items.Insert(14, new ListItem("南京医科大学第一附属医院", "南京医科大学第一附属医院"));
        DropDownList1.Items.Insert(15, new ListItem("南京市中医院江宁分院", "南京市中医院江宁分院"));
        DropDownList1.Items.Insert(16, new ListItem("南京市医药公司", "南京市医药公司"));
        DropDownList1.Items.Insert(17, new ListItem("南京市第四人民医院", "南京市第四人民医院"));
        DropDownList1.Items.Insert(18, new ListItem("南京市中心妇产医院", "南京市中心妇产医院"));
        DropDownList1.Items.Insert(19, new ListItem("江苏省扬州市第一人民医院", "江苏省扬州市第一人民医院"));
        DropDownList1.Items.Insert(20, new ListItem("南京市妇幼保健院", "南京市妇幼保健院"));
        DropDownList1.Items.Insert(21, new ListItem("南京市江宁区妇幼保健院", "南京市江宁区妇幼保健院"));
        DropDownList1.Items.FindByValue("0").Selected = true;
    }
}
