/*
 * Tests the product admin pages: adding a product with an uploaded picture, refusing bad uploads,
 * editing with and without a new picture, deleting a listed product with its file, and writing API
 * item files. Bmp makes small valid image files, so uploads can be compared byte for byte with
 * what the pages store. PicturePath turns a stored picture path into a file path.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ProductTests
{
    // A 24-bit BMP (an allowed type that needs no checksums) of w x h pixels.
    static byte[] Bmp(int w, int h)
    {
        // Each pixel row is padded to a multiple of 4 bytes; for w 2, 6 bytes become 8, so a 2 x 2
        // image takes 54 + 16 = 70 bytes.
        int size = 54 + (w * 3 + 3) / 4 * 4 * h;
        var b = new byte[size];
        // These are the BMP header fields: signature, pixel data offset 54, info header size 40,
        // one plane and 24 bits per pixel; the pixels stay zero.
        b[0] = (byte)'B'; b[1] = (byte)'M'; b[10] = 54; b[14] = 40; b[26] = 1; b[28] = 24;
        // File size, width and height go in as 4-byte integers at offsets 2, 18 and 22.
        BitConverter.GetBytes(size).CopyTo(b, 2); BitConverter.GetBytes(w).CopyTo(b, 18); BitConverter.GetBytes(h).CopyTo(b, 22);
        return b;
    }

    static string PicturePath(string where) => Site.Root + Site.Sql("select " + where);

    [Fact]
    public void AddProductStoresItAndSavesThePictureWhereTheRowSays()
    {
        string name = Site.Unique("商品");
        Site.Admin().Postback("/inadmin/addproduct.aspx", "Submit1", new() { ["productname"] = name, ["productprice"] = "12.5" },
            new() { ["productpic"] = ("p.bmp", Bmp(2, 2)) });
        // The stored file must equal the upload byte for byte.
        Assert.Equal(Bmp(2, 2), File.ReadAllBytes(PicturePath($"qianImg from qiangoods where qianName='{name}'")));
    }

    [Fact]
    public void AddProductRejectsNonImageOversizeAndUnlistedTypes()
    {
        var site = Site.Admin();
        // The first file is not an image, and the second is a valid 300 x 600 BMP of 54 + 900 x
        // 600 = 540054 bytes. The last two are valid BMPs whose names have an unlisted extension
        // or none, so the type check goes by the name.
        foreach (var (file, data, message) in new[] { ("a.bmp", new byte[] { 1, 2, 3 }, "无效的图片文件"), ("b.bmp", Bmp(300, 600), "图片文件过大"), ("c.tif", Bmp(2, 2), "文件类型不受支持"), ("d", Bmp(2, 2), "文件类型不受支持") })
        {
            string name = Site.Unique("坏图");
            Assert.Contains(message, site.Postback("/inadmin/addproduct.aspx", "Submit1", new() { ["productname"] = name }, new() { ["productpic"] = (file, data) }));
            // A refused picture also leaves no product row.
            Assert.Equal("0", Site.Sql($"select count(*) from qiangoods where qianName='{name}'"));
        }
    }

    [Fact]
    public void EditProductSavesWithAndWithoutPictureAndGoesBack()
    {
        string id = Site.Sql("insert into bzcms_product(name,price) values ('旧商品',1); select last_insert_rowid()");
        // The folder the page deletes a product's former picture from.
        Directory.CreateDirectory(Path.Combine(Site.Root, "uppic"));
        var site = Site.Admin();
        site.Referrer = "/inadmin/adminproduct.aspx";
        string back = site.Postback("/inadmin/editproduct.aspx?id=" + id, "Submit1", new() { ["productname"] = "新商品", ["productprice"] = "8.5" });
        Assert.Contains("/inadmin/adminproduct.aspx", back);
        Assert.Equal("新商品|8.5", Site.Sql($"select name,price from bzcms_product where id={id}"));
        // This post sends no fields, only a new picture: 3 x 1 pixels give 9 bytes padded to 12, a
        // 66-byte file.
        site.Postback("/inadmin/editproduct.aspx?id=" + id, "Submit1", null, new() { ["productpic"] = ("p.bmp", Bmp(3, 1)) });
        Assert.Equal(Bmp(3, 1), File.ReadAllBytes(PicturePath($"picurl from bzcms_product where id={id}")));
    }

    [Fact]
    public void EditProductKeepsTheFormerPictureWhenTheNewOneIsRefused()
    {
        string pic = Guid.NewGuid().ToString("N") + ".bmp";
        Directory.CreateDirectory(Path.Combine(Site.Root, "uppic"));
        File.WriteAllBytes(Path.Combine(Site.Root, "uppic", pic), Bmp(1, 1));
        string id = Site.Sql($"insert into bzcms_product(name,price,picurl) values ('旧商品',1,'{pic}'); select last_insert_rowid()");
        // Hidden1 holds the row's picture (the page stops at a hidden string before it fills it).
        Assert.Contains("无效的图片文件", Site.Admin().Postback("/inadmin/editproduct.aspx?id=" + id, "Submit1", new() { ["Hidden1"] = pic }, new() { ["productpic"] = ("p.bmp", new byte[] { 1, 2, 3 }) }));
        Assert.True(File.Exists(Path.Combine(Site.Root, "uppic", pic)));
    }

    [Fact]
    public void EditProductOpenedWithoutReferrerSavesBackToItself()
    {
        string id = Site.Sql("insert into bzcms_product(name,price) values ('旧商品',1); select last_insert_rowid()");
        Assert.Contains("/inadmin/editproduct.aspx?id=" + id, Site.Admin().Postback("/inadmin/editproduct.aspx?id=" + id, "Submit1", new() { ["productname"] = "新商品", ["productprice"] = "8.5" }));
        Assert.Equal("新商品", Site.Sql($"select name from bzcms_product where id={id}"));
    }

    [Fact]
    public void AdminProductListsPriceAndDateAndDeletesRowWithPicture()
    {
        string pic = Guid.NewGuid().ToString("N") + ".bmp";
        File.WriteAllBytes(Path.Combine(Site.Root, pic), Bmp(1, 1));
        string id = Site.Sql($"insert into product(pprice,ptm,picurl) values (99.5,'2024-03-05 10:00:00','{pic}'); select last_insert_rowid()");
        var site = Site.Admin();
        string page = site.Text("/inadmin/adminproduct.aspx");
        // Singleline lets .*? cross line breaks up to the end of the row whose first cell is the
        // id.
        string row = Regex.Match(page, $@"<tr><td>{id}</td>.*?</tr>", RegexOptions.Singleline).Value;
        Assert.Contains("￥99.5", row);
        Assert.Contains("2024", row);
        // Takes the control name from the row's __doPostBack call, whose quotes arrive encoded as
        // &#39;.
        string button = Regex.Match(row, @"__doPostBack\(&#39;([^&]*)&#39;").Groups[1].Value;
        // The name is sent both as the button and as __EVENTTARGET, as a postback link would send
        // it.
        site.Postback("/inadmin/adminproduct.aspx", button, new() { ["__EVENTTARGET"] = button });
        Assert.Equal("0", Site.Sql($"select count(*) from product where pid={id}"));
        // Deleting the row also deletes its picture file under the site root.
        Assert.False(File.Exists(Path.Combine(Site.Root, pic)));
    }

    // An API category other than 1 (src/data holds the page files of category 1).
    static string ApiClass() => Site.Sql("insert into Api_styleClass(LClassID,Function,LClsaaName,PClassID) select max(1,ifnull(max(LClassID),0))+1,1,'接口分类',0 from Api_styleClass; select last_insert_rowid()");

    [Fact]
    public void EditApiProductWritesTheTopAnswerForEachItemId()
    {
        string id = ApiClass();
        string list = "<li><a href=\"http://item.example/1003\">雨伞</a></li>\n<li><a href=\"http://item.example/990001\">无</a></li>\n";
        // Spaces pad the page file to 2048 characters; only page 1 of the class has a file.
        File.WriteAllText(Path.Combine(Site.Root, "data", id + "_1.txt"), list.PadRight(2048));
        // The class has no files for its pages 2 and 3.
        Assert.Contains("生成API文件成功", Site.Admin().Postback("/inadmin/editapiproduct.aspx", "Submit1", new() { ["classid"] = id }));
        Assert.Contains("<title>雨伞</title>", File.ReadAllText(Path.Combine(Site.Root, "dataapi", "1003.txt")));
        // Item 990001 still gets a file, but its answer reports zero results.
        Assert.Contains("<total_results>0</total_results>", File.ReadAllText(Path.Combine(Site.Root, "dataapi", "990001.txt")));
    }

    [Fact]
    public void EditApiProductGoesOnPastTheItemsOfOneKey()
    {
        string id = ApiClass();
        // One item more than web.config's approle (100) allows for one key of /sqapikey.txt.
        int first = Random.Shared.Next(1000, 9000) * 1000;
        File.WriteAllText(Path.Combine(Site.Root, "data", id + "_1.txt"),
            string.Concat(Enumerable.Range(first + 1, 101).Select(n => $"<li><a href=\"http://item.example/{n}\">物品</a></li>\n")));
        Assert.Contains("生成API文件成功", Site.Admin().Postback("/inadmin/editapiproduct.aspx", "Submit1", new() { ["classid"] = id }));
        // A file for the 101st item shows that the page went on past the items one key allows.
        Assert.True(File.Exists(Path.Combine(Site.Root, "dataapi", (first + 101) + ".txt")));
    }
}
