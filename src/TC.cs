/// <summary>
///TC 后台登录 cookie 名
/// </summary>
public class TC
{
    public static string cookie = "admin";
}
