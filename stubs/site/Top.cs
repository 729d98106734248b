// Replacement for the Taobao TOP SDK (Top.Api), which no package registry serves: only the members
// that editapiproduct.ascx.cs calls. It really posts the request to the server URL it is given
// and returns the answer's body.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Top
{
    /// <summary>
    /// Signs a call by sorting the request's non-null parameters, together with the fixed system
    /// fields, by key. It hashes secret, then each key and value, then secret again with MD5, posts
    /// the form and returns the reply body unparsed.
    /// </summary>
    public class TopResponse
    {
        public string Body { get; set; }
    }
}

namespace Top.Api
{
    public interface ITopRequest
    {
        string GetApiName();
        IDictionary<string, string> GetParameters();
    }

    public interface ITopClient
    {
        TopResponse Execute(ITopRequest request);
    }

    public class DefaultTopClient : ITopClient
    {
        private readonly string serverUrl, appKey, appSecret;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        public TopResponse Execute(ITopRequest request)
        {
            var form = new SortedDictionary<string, string>(request.GetParameters().Where(p => p.Value != null).ToDictionary(p => p.Key, p => p.Value));
            form["method"] = request.GetApiName();
            form["app_key"] = appKey;
            form["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            form["format"] = "xml";
            form["v"] = "2.0";
            form["sign_method"] = "md5";
            string signed = appSecret + string.Concat(form.Select(p => p.Key + p.Value)) + appSecret;
            form["sign"] = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("X2")));
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded;charset=utf-8";
                string body = string.Join("&", form.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
                return new TopResponse { Body = client.UploadString(serverUrl, body) };
            }
        }
    }
}

namespace Top.Api.Request
{
    public class TaobaokeItemsDetailGetRequest : ITopRequest
    {
        public string Fields { get; set; }
        public string NumIids { get; set; }
        public long? Pid { get; set; }

        public string GetApiName()
        {
            return "taobao.taobaoke.items.detail.get";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new Dictionary<string, string> { { "fields", Fields }, { "num_iids", NumIids }, { "pid", Pid.HasValue ? Pid.ToString() : null } };
        }
    }
}
