using System;
using System.Text;
using System.Net;
using System.IO;

namespace MusicPlay
{
    class HttpHelper
    {
        /// <summary>
        /// Posts param as a UTF-8 form body and returns the response text or an error message.
        /// </summary>
        public static string Post(string Url, string param, string proxy)
        {
            string strResult=string.Empty;
            try
            {
                HttpWebRequest myReq =
                    (HttpWebRequest)HttpWebRequest.Create(Url);
                myReq.Accept = "text/html, application/xhtml+xml, */*";
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1;SV1)";
                myReq.KeepAlive = true;
                myReq.Method = "POST";
                myReq.ProtocolVersion = HttpVersion.Version11;
                // This sets a process-wide flag, so every later request in the app skips the
                // "Expect: 100-continue" handshake and sends the body at once, not just this one.
                System.Net.ServicePointManager.Expect100Continue = false;
                // A null or empty proxy leaves the default system proxy in place.
                if (!(proxy==null||proxy == "")) 
                {
                    myReq.Proxy = new WebProxy(proxy);
                }
                myReq.ContentType = "application/x-www-form-urlencoded";
                byte[] postData = System.Text.Encoding.GetEncoding("utf-8").GetBytes(param);
                // ContentLength must equal the byte count, not the character count; for example,
                // "a=é" is 3 characters but 4 UTF-8 bytes.
                myReq.ContentLength = postData.Length;

                //创建写入流
                Stream requestStream = myReq.GetRequestStream();
                requestStream.Write(postData, 0, postData.Length);
                // The body must be fully written and the stream closed before GetResponse, or the
                // request is not sent complete.
                requestStream.Close();

                HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                Stream myStream = HttpWResp.GetResponseStream();
                // The body is always decoded as UTF-8, whatever charset the response declares.
                StreamReader sr = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                strResult = sr.ReadToEnd();

                sr.Close();
                myStream.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether network, DNS, timeout, a non-success status thrown by
                // GetResponse or a null Url, is returned as its message text, so callers cannot
                // tell an error from a page body by type alone.
                strResult = ex.Message;
            }
            return strResult;
        }

        public static string Get(string url,string ua)
        {
            string strResult=string.Empty;
            try {
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
                myReq.Accept = "text/html, application/xhtml+xml, */*";
                myReq.UserAgent = ua;
                // A null ua throws here and comes back as the exception message; a blank or
                // whitespace-only ua falls back to the fixed agent string.
                if("".Equals(ua.Trim()))
                    myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1;SV1)";
                myReq.KeepAlive = true;
                myReq.ProtocolVersion = HttpVersion.Version11;
                System.Net.ServicePointManager.Expect100Continue = false;
                HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                Stream myStream = HttpWResp.GetResponseStream();
                StreamReader sr = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                strResult = sr.ReadToEnd();

                sr.Close();
                myStream.Close();
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }

        public static string Get(string url)
        {
            string strResult = string.Empty;
            try
            {
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
                myReq.Accept = "text/html, application/xhtml+xml, */*";
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1;SV1)";
                myReq.KeepAlive = true;
                myReq.ProtocolVersion = HttpVersion.Version11;
                System.Net.ServicePointManager.Expect100Continue = false;
                HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                Stream myStream = HttpWResp.GetResponseStream();
                StreamReader sr = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                strResult = sr.ReadToEnd();

                sr.Close();
                myStream.Close();
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }
    }
}
