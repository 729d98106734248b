/*
 * Sends a single HTML e-mail from the given sender address to one recipient, with the body encoded
 * as GB2312.
 */
using System.Web;
using System.Web.Security;
using System.Net.Mail;
/// <summary>
///Imail 的摘要说明
/// </summary>
public class Imail
{
	public Imail()
	{
	}
    public void sendemail(string _webemail, string _useremail, string _emailtitle, string _emailinfo)
    {
        MailMessage mm = new MailMessage();
        mm.To.Add(_useremail);//收件人Email地址 
        mm.From = new MailAddress(_webemail);//发件人发送的邮箱地址
        mm.Subject = _emailtitle;//发送的邮箱主题
        mm.Body = _emailinfo;//发送的邮箱内容
        mm.BodyEncoding = System.Text.Encoding.GetEncoding("GB2312");
        mm.IsBodyHtml = true;
        // The parameterless SmtpClient takes its host and delivery settings from application
        // configuration.
        SmtpClient smtp = new SmtpClient();
        smtp.Send(mm);//发送邮件
    }

}
