/*
 * Holds four separate web helpers. Upfile checks a posted image and returns a dated path for it.
 * CacheTimer uses an expiring cache entry as a timer that calls back into the site at hours listed
 * in a database table. ImageThumbnail turns image files into JPEG thumbnails. Skin fills in the
 * head and foot HTML of the configured skin. They share no state; several read settings stored as
 * connection strings ("ext", "dx", "web") and rely on HttpContext.Current, so Upfile, the
 * CacheTimer constructor and Skin must run inside a request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Configuration;
using System.Net;
using System.Drawing;
using System.Drawing.Drawing2D;
public class Upfile{   

public Upfile()   

{   



}   

    /// <summary>
    /// Checks one posted file and returns the virtual path /uploadfile/year/month/ plus a stamp
    /// name and the file's extension; on any failed check it sets message.Text and returns an empty
    /// string, so callers must test for "". The posted bytes are not written anywhere by this
    /// method.
    /// </summary>
    public string Upload(HtmlInputFile File1, Qian81.Span.Span message)   
    {
        HttpServerUtility Server = HttpContext.Current.Server;

        // The folder for the current year and month is made before any check, so a rejected upload
        // still leaves it in place; the month is not zero-padded, so month 3 gives a folder named
        // 3.
        if (!Directory.Exists(Server.MapPath("/uploadfile/" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/")))
        {
            Directory.CreateDirectory(Server.MapPath("/uploadfile/" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/"));
        }
        System.Random rand = new Random();
        // The name is a 14-digit time stamp followed by a number from 1 to 199, since Next
        // excludes its upper bound; two uploads in the same second can get the same name.
        string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + rand.Next(1, 200).ToString();

        string lFileName = File1.PostedFile.FileName;
        // Keeps only the part after the last backslash, in case the browser sends a full Windows
        // path; a name with forward slashes is kept whole.
        string czm = lFileName.Substring(lFileName.LastIndexOf('\\') + 1);
        // A name without a dot has no extension, and fails the type check below.
        string houzh = czm.LastIndexOf('.') < 0 ? "" : czm.Substring(czm.LastIndexOf('.'));


        // The five image extensions are followed directly by the "ext" setting and a closing '|';
        // after the split on '|' each piece, dot included, is one allowed extension.
        string FileCfg = ".gif|.jpg|.jpeg|.png|.bmp" + System.Configuration.ConfigurationManager.ConnectionStrings["ext"].ConnectionString.ToString() + "|";


        Stream smallPostedFile;

        System.Drawing.Image image;
        try
        {
            smallPostedFile = File1.PostedFile.InputStream;

            // Decoding the stream is the content check: whatever its extension, a file GDI+ cannot
            // read as an image throws and lands in the catch below.
            image = System.Drawing.Image.FromStream(smallPostedFile);

            if (!(image.Width * image.Height >= 1)) // 非空图片   

            {
                message.Text = "请上传非空图片！";
                image.Dispose();
                return "";
            }
            image.Dispose();

        }
        catch
        {
            // Any exception in the try, not only a bad format, is reported as an invalid image
            // file.
            message.Text = "无效的图片文件！";
            return "";
        }

        // The extension is compared without regard to case, so ".JPG" passes as ".jpg" does.
        if (!FileCfg.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Contains(houzh, StringComparer.OrdinalIgnoreCase))//上传文件扩展名限制   
        {
            message.Text = "您选择的文件类型不受支持,请更换或压缩文件格式 <br> 支持的源文件格式：" + System.Configuration.ConfigurationManager.ConnectionStrings["ext"].ConnectionString.ToString();
            return "";
        }
        else if (File1.PostedFile.ContentLength > 1024 * Convert.ToInt32(System.Configuration.ConfigurationManager.ConnectionStrings["dx"].ConnectionString.ToString()))//最大上传大小（KB）   
        {
            // The limit is the "dx" setting in kilobytes: with dx = 500 a file over 512000 bytes
            // is refused. The size is only tested after the type check passes, and a dx that is
            // not a whole number makes Convert.ToInt32 throw outside the try.
            message.Text = "您选择的图片文件过大,请更换或压缩图片 <br> 图片最大：" + System.Configuration.ConfigurationManager.ConnectionStrings["dx"].ConnectionString.ToString() + "KB";
            return "";
        }

        // The extension keeps the case the client gave, so a ".JPG" upload yields a path ending in
        // ".JPG".
        return "/uploadfile/" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + fileName.Trim() + houzh;


    }  

}  

/// <summary>
/// An entry with a fixed 300-second absolute expiry serves as a repeating timer: when it leaves the
/// cache, the callback re-adds it and runs the hourly check.
/// </summary>
public class CacheTimer
{
    public string cacheKeyName;
    public string rawUrl;
    public CacheTimer()
    {
        this.cacheKeyName = "cachekeytimmer";
        // The host comes from the request in which the object is built; the callback later
        // rebuilds a context from this URL, so the pool thread sees the same host.
        this.rawUrl = "http://"+HttpContext.Current.Request.Url.Host + "/web/about/g72_7.asp";

    }
    /// <summary>
    /// The entry is added only when absent, so repeated calls keep a single timer for the key. The
    /// callback runs for any removal reason, not only expiry.
    /// </summary>
    public void RegistCacheTimmer()
    {
        if (HttpContext.Current.Cache[cacheKeyName] == null)
            HttpContext.Current.Cache.Add(cacheKeyName, '1', null, DateTime.Now.AddSeconds(300), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High,
                // Mono holds the cache's lock while it calls a removal callback: the callback's work runs on a pool thread,
                // and, as in the cache, an exception in it goes no further (on a pool thread it would end the site).
                (k, v, r) => System.Threading.ThreadPool.QueueUserWorkItem(o => { try { CacheItemOnRemoved(k, v, r); } catch { } }));

    }
    /// <summary>
    /// Runs on a pool thread with no request, so it first installs a new HttpContext built from
    /// rawUrl, with output going to TextWriter.Null, which lets Request.Url.Host resolve below.
    /// </summary>
    protected void CacheItemOnRemoved(string key, object value, System.Web.Caching.CacheItemRemovedReason reason)
    {
        HttpContext.Current = new HttpContext(new HttpRequest("", rawUrl, ""), new HttpResponse(TextWriter.Null));
        // Re-registering before the database work schedules the next tick even if the query or a
        // download throws.
        RegistCacheTimmer();
        int sj = 0;
        Conn conn = new Conn();
        conn.ConnOpenmytime();
        try
        {
            // Only rows with yx = 1 are read; each row's sj value is taken as an hour of the day.
            OleDbCommand da1 = new OleDbCommand("SELECT * from monitor where yx = 1 order by id ", conn.connmytime);
            OleDbDataAdapter oada1 = new OleDbDataAdapter();
            oada1.SelectCommand = da1;
            DataSet mydata1 = new DataSet();
            oada1.Fill(mydata1, "myset1");
            if (mydata1.Tables["myset1"].Rows.Count != 0)
            {
                for (int i = 0; i < mydata1.Tables["myset1"].Rows.Count; i++)
                {
                    sj = Convert.ToInt32(mydata1.Tables["myset1"].Rows[i]["sj"].ToString());
                    if (key == cacheKeyName)
                    {
                        if (System.DateTime.Now.Hour == sj && System.DateTime.Now.Minute <= 6)
                        {
                            WebClient wb = new WebClient();
                            // Only the request matters; the downloaded bytes are not used.
                            wb.DownloadData("http://" + HttpContext.Current.Request.Url.Host + "/" + sj + "");

                        }
                    }
                }
            }
        }
        finally
        {
            // Closing in finally frees the connection even when the query or a download throws.
            conn.ConnClosemytime();
        }
    }
    /// <summary>
    /// Fetches rawUrl and ignores the returned bytes.
    /// </summary>
    protected void RequestWebPage()
    {
        WebClient myclient = new WebClient();
        myclient.DownloadData(this.rawUrl);
    }
}  
public class ImageThumbnail
{

    /// <summary>
    /// Reads oldpath, scales it by mode and saves a JPEG to newpath: "UW" keeps the width, "UH"
    /// keeps the height, "Cut" crops the centre to the target ratio, and any other mode stretches
    /// to tWidth x tHeight.
    /// </summary>
    public void GreateMiniImage(string oldpath, string newpath, int tWidth, int tHeight, string mode)
    {
        System.Drawing.Image image = System.Drawing.Image.FromFile(oldpath);
        int tarWidth = tWidth;
        int tarHeight = tHeight;
        int tarX = 0;
        int tarY = 0;
        int srcWidth = image.Width;
        int srcHeight = image.Height;
        switch (mode)
        {
            case "UW": /// 按宽度保持宽高比    
                // Multiplies before dividing, and the integer result truncates: an 800x600 source
                // with tWidth 200 gives tarHeight 150.
                tarHeight = image.Height * tWidth / image.Width;
                break;
            case "UH": /// 按高度保持宽高比    
                tarWidth = image.Width * tHeight / image.Height;
                break;
            case "Cut": /// 裁剪    
                // Example: an 800x600 source cut to 200x200 is wider (1.33 > 1), so srcWidth =
                // 600*200/200 = 600 and tarX = (800-600)/2 = 100, taking the centred 600x600
                // square.
                if ((double)image.Width / (double)image.Height > (double)tarWidth / (double)tarHeight) /// 源图比缩略图更宽    
                {
                    //缩略图的高不变，宽随之改变，从原图的中间取                                                                                                   
                    srcHeight = image.Height;
                    srcWidth = image.Height * tWidth / tHeight;
                    tarY = 0;
                    // Despite their names, tarX and tarY are offsets into the source, used for the
                    // source rectangle in DrawImage.
                    tarX = (image.Width - srcWidth) / 2;
                }
                else ////缩略图的宽不变，高随之改变，从源图的中间取                 
                {
                    //缩略图的宽不变，高随之改变，从原图的中间取 
                    srcWidth = image.Width;
                    srcHeight = image.Width * tHeight / tWidth;
                    tarX = 0;
                    tarY = (image.Height - srcHeight) / 2;
                }
                break;
            default:
                break;
        }

        System.Drawing.Image bitmap = new System.Drawing.Bitmap(tarWidth, tarHeight);
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        g.Clear(System.Drawing.Color.Transparent);
        g.DrawImage(image, new Rectangle(0, 0, tarWidth, tarHeight), new Rectangle(tarX, tarY, srcWidth, srcHeight), GraphicsUnit.Pixel); try
        {
            //以jpg格式保存缩略图   
            bitmap.Save(newpath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        catch (System.Exception e)
        {
            throw e;
        }
        finally
        {
            // Disposing the source also releases the file that Image.FromFile keeps open.
            image.Dispose();
            bitmap.Dispose();
            g.Dispose();
        }
    }
    /// <summary>
    /// Scales the image at sSavePath so it covers the whole thumbnail box, keeping its aspect
    /// ratio, then crops the centre to exactly intThumbWidth x intThumbHeight and saves it as JPEG
    /// to the path in sThumbExtension.
    /// </summary>
    public void UpLoadImage(string sSavePath, string sThumbExtension, int intThumbWidth, int intThumbHeight)
    {
        using (System.Drawing.Image img = System.Drawing.Image.FromFile(sSavePath))
        {
            int intImgWidth; int intImgHeight;
            intImgWidth = img.Width;
            intImgHeight = img.Height;
            // A source no wider than the box, relative to height, is scaled to the box width: a
            // 600x800 source with a 200x200 box gives 200 x 266 (200*800/600, truncated).
            if ((decimal)intImgWidth / (decimal)intImgHeight <= (decimal)intThumbWidth / (decimal)intThumbHeight)
            {
                int intNewWidth = intThumbWidth;
                int intNewHeight = intThumbWidth * intImgHeight / intImgWidth;
                using (System.Drawing.Image image = new System.Drawing.Bitmap(intNewWidth, intNewHeight))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                    {
                        //设置高质量插值法  
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                        //设置高质量,低速度呈现平滑程度  
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        //清空画布并以白色背景色填充  
                        g.Clear(System.Drawing.Color.White);
                        g.DrawImage(img, new System.Drawing.Rectangle(0, 0, intNewWidth, intNewHeight), new System.Drawing.Rectangle(0, 0, intImgWidth, intImgHeight), System.Drawing.GraphicsUnit.Pixel);
                    }
                    using (System.Drawing.Image dissovleImage = new System.Drawing.Bitmap(intThumbWidth, intThumbHeight))
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(dissovleImage))
                        {
                            //设置高质量插值法  
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                            //设置高质量,低速度呈现平滑程度  
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            //清空画布并以黑色背景色填充  
                            g.Clear(System.Drawing.Color.Black);
                            //在指定位置并且按指定大小绘制原图片的指定部分  
                            int new_x = (intNewWidth - intThumbWidth) / 2;
                            int new_y = (intNewHeight - intThumbHeight) / 2;
                            // In this branch the scaled width equals the box width, so new_x is 0
                            // and only rows are cropped: for 266 rows, new_y = (266-200)/2 = 33.
                            g.DrawImage(image, new System.Drawing.Rectangle(0, 0, intThumbWidth, intThumbHeight), new_x, new_y, intThumbWidth, intThumbHeight, System.Drawing.GraphicsUnit.Pixel);
                            g.Dispose();
                            dissovleImage.Save(sThumbExtension, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }

                    }
                }

            }
            else
            {
                int intNewHeight = intThumbHeight;
                // Mirror case: an 800x600 source with a 200x200 box is scaled to 266 x 200, and
                // new_x below becomes 33.
                int intNewWidth = intThumbHeight * intImgWidth / intImgHeight;
                using (System.Drawing.Image image = new System.Drawing.Bitmap(intNewWidth, intNewHeight))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                    {
                        //设置高质量插值法  
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                        //设置高质量,低速度呈现平滑程度  
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        //清空画布并以白色背景色填充  
                        g.Clear(System.Drawing.Color.White);
                        g.DrawImage(img, new System.Drawing.Rectangle(0, 0, intNewWidth, intNewHeight), new System.Drawing.Rectangle(0, 0, intImgWidth, intImgHeight), System.Drawing.GraphicsUnit.Pixel);

                    }
                    using (System.Drawing.Image dissovleImage = new System.Drawing.Bitmap(intThumbWidth, intThumbHeight))
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(dissovleImage))
                        {
                            //设置高质量插值法  
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                            //设置高质量,低速度呈现平滑程度  
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            //清空画布并以黑色背景色填充  
                            g.Clear(System.Drawing.Color.Black);
                            //在指定位置并且按指定大小绘制原图片的指定部分  
                            int new_x = (intNewWidth - intThumbWidth) / 2;
                            int new_y = (intNewHeight - intThumbHeight) / 2;
                            g.DrawImage(image, new System.Drawing.Rectangle(0, 0, intThumbWidth, intThumbHeight), new_x, new_y, intThumbWidth, intThumbHeight, System.Drawing.GraphicsUnit.Pixel);
                            g.Dispose();
                            // Saved as JPEG whatever extension the target path carries.
                            dissovleImage.Save(sThumbExtension, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                }
            }
        }
    }
}
public class Skin
{
    /// <summary>
    /// Read once when the type loads; the value names the skin folder under /SkinCenter, so a
    /// changed setting takes effect only after the application restarts.
    /// </summary>
    static public string skin = System.Configuration.ConfigurationManager.ConnectionStrings["web"].ConnectionString.ToString(); //--皮肤资料存放路径
    public Skin()
    {
    }

    /// <summary>
    /// Reads head.htm of the current skin and swaps its placeholders for the skin name, a link to
    /// Powered.website, the site's own address and Powered.defaultkeywords.
    /// </summary>
    static public string head()///读取指定的皮肤文件
    {
        Text t = new Text();
        string str1 = HttpContext.Current.Server.MapPath("/SkinCenter/" + skin + "/head.htm");
        // Encoding.Default is the system's default code page, so the skin files must be saved in
        // that encoding for non-ASCII text to read correctly.
        StreamReader sr = new StreamReader(str1, Encoding.Default);/////创建一个表示流读取器
        string str2 = sr.ReadToEnd();
        str2 = str2.Replace("{示例皮肤文件存放路径}", "" + skin + "");///替换css/images 等路径使用
        str2 = str2.Replace("{" + skin + "}", "<a href='" + Powered.website + "'>" + skin + "</a>");///替换title
        str2 = str2.Replace("{示例开发网}", "http://" + HttpContext.Current.Request.Url.Host + "");
        str2 = str2.Replace("{示例网络}", "" + Powered.website + "");///替换
        str2 = str2.Replace("{关键词}", "" + Powered.defaultkeywords + "");///替换
        sr.Close();///关闭实例，释放资源
        return str2;
    }
    /// <summary>
    /// Reads foot.htm of the current skin and inserts the site address and a footer link whose text
    /// comes from t.Textpath("footp").
    /// </summary>
    static public string foot()
    {
        Text t = new Text();
        string footp = "<a href=\"" + Powered.website + "\" target=\"_blank\">" + t.Textpath("footp") + "</a>   ";
        string str1 = HttpContext.Current.Server.MapPath("/SkinCenter/" + skin + "/foot.htm");
        StreamReader sr = new StreamReader(str1, Encoding.Default);/////创建一个表示流读取器
        string str2 = sr.ReadToEnd();
        str2 = str2.Replace("{示例网络}", "http://" + HttpContext.Current.Request.Url.Host + "");
        str2 = str2.Replace("{备案号}", "" + footp + "");
        sr.Close();///关闭实例，释放资源
        return str2;
    }
}
