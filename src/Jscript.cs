/*
 * Writes small HTML-and-script fragments straight into the current HTTP response, one to show a
 * browser alert and one to send the browser to another address. Both also tell robots
 * noindex,nofollow.
 */
using System;
using System.Web;

public class Jscript
{
    public static void Alert(string message){
     String Str;
     Str="<meta name=robots content=noindex,nofollow><script language='javascript'>alert('" + message + "')</script>";
     HttpContext.Current.Response.Write(Str); 
   }
    public static void Url(string strurl)
    {
        String Str;
        Str= "<meta name=robots content=noindex,nofollow><script language='javascript'>document.location='" + strurl + "'</script>";
        HttpContext.Current.Response.Write(Str);
    }
}
