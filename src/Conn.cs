/*
 * Wraps OleDb access to the Jet database file named by Publicconfig.conn for ASP.NET pages, plus a
 * few page helpers. Each query method opens a fresh connection, runs one command and closes it in
 * a finally block. The reader methods are the exception: they leave the connection open for the
 * caller. The public fields comm, dr, da and ds are overwritten on every call, and Drop and
 * yanemail read the results of Xiandatads and Xiandatadr through them, so one instance should not
 * run overlapping calls. The mytime methods repeat the same pattern on the separate connmytime
 * field.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

public class Conn
{
    public OleDbConnection conn;
    public OleDbConnection connmytime;
    public OleDbCommand comm;
    public OleDbCommand comm1;
    public OleDbDataAdapter da;
    public OleDbDataReader dr;
    public DataSet ds;
    public DataView dv;
    public string _url;
    /// <summary>
    /// Reads HttpContext.Current, so a Conn can only be built while a request is being served.
    /// </summary>
    public Conn()
    {
        _url = "http://" + HttpContext.Current.Request.Url.Host + "/apisq.asmx?method=" + HttpContext.Current.Server.UrlEncode(Powered.website) + "&banben=" + HttpContext.Current.Server.UrlEncode(Powered.banben) + "";

    }
    public string Apikey()
    {
        Text text = new Text();
        // Removes the "<授权码>" marker and surrounding whitespace from the text Textpath returns,
        // leaving only the key text.
        string text1 = text.Textpath("/sqapikey.txt").Replace("<授权码>", "").Trim();
        string apikey = text1;
        return apikey;

    }
    public void ConnOpen()
    {
        // The path is mapped from the site root through the current request's Server object, so
        // this also needs a live HttpContext.
        string connect = @"Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + HttpContext.Current.Server.MapPath("~" + Publicconfig.conn + "") + "";
        conn = new OleDbConnection(connect);
        // The connection was constructed on the line above and so is still closed, which means the
        // else branch runs and opens it.
        if (conn.State == ConnectionState.Open && conn.State == ConnectionState.Broken)
        {
            conn.Close();
            conn.Dispose();
        }
        else
        {
            conn.Open();
        }
    }
    /// <summary>
    /// Acts on whichever connection conn points at now; calling this before any ConnOpen throws on
    /// the null field.
    /// </summary>
    public void ConnClose()
    {

        conn.Close();
        conn.Dispose();
    }
    public void Cmd(string strcmd)
    {
        ConnOpen();
        try
        {
            comm = new OleDbCommand(strcmd, conn);
            comm.ExecuteNonQuery();
        }
        finally
        {
            ConnClose();
        }
    }
    public String Cmdid(string strcmd)
    {
        ConnOpen();
        try
        {
            comm = new OleDbCommand(strcmd, conn);
            // ExecuteScalar gives null when no row comes back, and Convert.ToString turns that
            // into an empty string.
            return Convert.ToString(comm.ExecuteScalar());
        }
        finally
        {
            ConnClose();
        }

    }
    public Int32 Count(string strcmd)
    {
        ConnOpen();
        try
        {
            comm = new OleDbCommand(strcmd, conn);
            // An empty result gives a null scalar, which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(comm.ExecuteScalar());
        }
        finally
        {
            ConnClose();
        }

    }
    /// <summary>
    /// Returns an open reader on a connection that stays open; the caller must close dr and call
    /// ConnClose, as yanemail does.
    /// </summary>
    public OleDbDataReader Xiandatadr(string strcmd)
    {
        ConnOpen();
        comm = new OleDbCommand(strcmd, conn);
        dr = comm.ExecuteReader();
        return dr;


    }
    public DataSet Xiandatads(string strcmd)
    {
        ConnOpen();
        comm = new OleDbCommand(strcmd, conn);
        da = new OleDbDataAdapter();
        da.SelectCommand = comm;
        ds = new DataSet();
        try
        {
            // The DataSet keeps the filled rows after the finally block closes the connection.
            da.Fill(ds);
        }
        finally
        {
            ConnClose();
        }
        return ds;

    }
    /// <summary>
    /// Returns true when the query yields at least one row; the finally block closes the reader and
    /// connection after the result is decided.
    /// </summary>
    public bool yanemail(string strOleDb)
    {
        Xiandatadr(strOleDb);
        try
        {
            if (dr.Read())
                return true;
            else
                return false;
        }
        finally
        {
            dr.Close();
            ConnClose();
        }
    }
    public bool yan(string strOleDb)
    {
        ConnOpen();
        comm = new OleDbCommand(strOleDb, conn);
        dr = comm.ExecuteReader();
        try
        {
            if (dr.Read())
                return true;
            else
                return false;
        }
        finally
        {
            dr.Close();
            ConnClose();
        }
    }
    public void Drop(DropDownList DropDownList1, string strsql, string strtext, string strword)
    {
        // Binds to the ds field that Xiandatads has just filled; with the whole DataSet as source,
        // binding uses its first table.
        Xiandatads(strsql);
        DropDownList1.DataTextField = strtext;
        DropDownList1.DataValueField = strword;
        DropDownList1.DataSource = ds;
        DropDownList1.DataBind();
        // Adds a placeholder with an empty value at index 0 after binding and selects it, so the
        // list starts on that entry.
        DropDownList1.Items.Insert(0, new ListItem("请选择", ""));
        DropDownList1.Items.FindByValue("").Selected = true;
    }
    public void yan1(Label label1)
    {
        // Next(1, 50) yields 1 to 49, so the sum ranges from 2 to 98; for example, 12 and 30 show
        // "12+30=" and store "42".
        Random random1 = new Random();
        int i1 = random1.Next(1, 50);
        int i2 = random1.Next(1, 50);
        int i3 = i1 + i2;
        // 答案只留在服务器端的会话里
        HttpContext.Current.Session["yanzheng"] = "" + i3 + "";
        label1.Text = "" + i1 + "+" + i2 + "=";
    }

    public void ConnOpenmytime()
    {
        // Builds the path from the application's physical root instead of the current request, so
        // this works without HttpContext.Current.
        string connectmytime = "Provider=Microsoft.Jet.OLEDB.4.0;Data source =" + HttpRuntime.AppDomainAppPath + @"\" + Publicconfig.conn + "";

        connmytime = new OleDbConnection(connectmytime);
        if (connmytime.State == ConnectionState.Open && connmytime.State == ConnectionState.Broken)
        {
            connmytime.Close();
            connmytime.Dispose();
        }
        else
        {
            connmytime.Open();
        }

    }
    public void Cmdmytime(string strcmd)
    {
        ConnOpenmytime();
        try
        {
            comm = new OleDbCommand(strcmd, connmytime);
            comm.ExecuteNonQuery();
        }
        finally
        {
            ConnClosemytime();
        }
    }
    public void ConnClosemytime()
    {

        connmytime.Close();
        connmytime.Dispose();
    }
    /// <summary>
    /// As with Xiandatadr, the caller must close dr and then call ConnClosemytime.
    /// </summary>
    public OleDbDataReader Xiandatadrmytime(string strcmd)
    {
        ConnOpenmytime();
        comm = new OleDbCommand(strcmd, connmytime);
        dr = comm.ExecuteReader();
        return dr;


    }
}
