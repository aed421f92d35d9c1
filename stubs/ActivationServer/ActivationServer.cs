// Stand-in for the product-activation server, which cannot be had: answers the three SOAP 1.1
// operations of FontEXPRO's activation client on this machine and always refuses. ActivateProduct
// and AddSerial answer 0, GetSerials an empty list.
// Run: mono ActivationServer.exe http://localhost:8731/activation.asmx
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ActivationServer
{
    public static class ActivationServer
    {
        public static void Main(string[] args)
        {
            Start(args[0]);
            Console.WriteLine("Activation stand-in listening at {0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens at the host and port of the service URL until the listener is closed.
        /// </summary>
        public static HttpListener Start(string url)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context)
        {
            new StreamReader(context.Request.InputStream).ReadToEnd();
            string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            string result;
            switch (operation)
            {
                case "GetSerials":
                    result = "<GetSerialsResult />";
                    break;
                case "AddSerial":
                case "ActivateProduct":
                    result = string.Format("<{0}Result>0</{0}Result>", operation);
                    break;
                default:
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
            }
            string body = string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><{0}Response xmlns=\"http://tempuri.org/\">{1}</{0}Response></soap:Body></soap:Envelope>", operation, result);
            byte[] data = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
