/*
 * A WebClient whose requests use one timeout in milliseconds for both the response and stream
 * reads. It defaults to 6000 and goes back to 6000 when set to zero or less.
 */
using System;
using System.Net;
public class MyWebClient : WebClient
{
    private int timeout = 6000;
    public int Timeout
    {
        get
        {
            return timeout;
        }
        set
        {
            if (value <= 0)
                timeout = 6000;
            else
                timeout = value;
        }
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
        HttpWebRequest wr = (HttpWebRequest)base.GetWebRequest(address);
        wr.Timeout = Timeout;
        wr.ReadWriteTimeout = Timeout;
        return wr;
    }
}
