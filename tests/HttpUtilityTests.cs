/*
 * Exercises HttpUtility.SendHttp against a real HttpListener on the loopback address. Each test
 * first calls Answer, which waits in the background for one request, stores its body, content type
 * and SOAPAction header in fields, and replies with a chosen status and text. The test then makes
 * the blocking SendHttp call and checks the returned text and the recorded fields. xUnit builds a
 * new instance per test, so each test gets its own port and listener, closed in Dispose.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LordeVan.Utilities.General.Exceptions;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    /// <summary>
    /// Posts to an HttpListener on this machine that answers one request and records it.
    /// </summary>
    public class HttpUtilityTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string url;
        private string body, contentType, soapAction;

        public HttpUtilityTests()
        {
            // Binding to port 0 makes the operating system pick a free port. The probe is stopped
            // at once so the listener can take that port, since an HttpListener prefix needs a
            // concrete port and must end with a slash.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/dispatch/";
            listener.Prefixes.Add(url);
            listener.Start();
        }

        private Task Answer(int status, string reply)
        {
            // The continuation is registered before the test's blocking SendHttp call, so the
            // request is taken off the listener on a pool thread while the test thread waits. The
            // fields it sets are read only after the task is awaited.
            return listener.GetContextAsync().ContinueWith(t =>
            {
                HttpListenerContext context = t.Result;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }
                contentType = context.Request.ContentType;
                soapAction = context.Request.Headers["SOAPAction"];
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public async Task PostsFormDataAndReturnsTheReply()
        {
            Task server = Answer(200, "accepted");

            Assert.Equal("accepted", HttpUtility.SendHttp("order=7&note=" + HttpUtility.UrlEncode("a b&c"), url));

            await server;
            // UrlEncode turns the space into '+' and '&' into '%26', so the note stays one form
            // field.
            Assert.Equal("order=7&note=a+b%26c", body);
            Assert.Equal("application/x-www-form-urlencoded", contentType);
            Assert.Null(soapAction);
        }

        [Fact]
        public async Task PostsSoapWithItsAction()
        {
            Task server = Answer(200, "<ok/>");

            Assert.Equal("<ok/>", HttpUtility.SendHttp(Encoding.UTF8.GetBytes("<env/>"), url, "text/xml", "urn:track", null, null));

            await server;
            Assert.Equal("<env/>", body);
            Assert.Equal("text/xml", contentType);
            Assert.Equal("urn:track", soapAction);
        }

        [Fact]
        public void ServerErrorThrowsWithTheReplyBody()
        {
            Task server = Answer(500, "database down");

            // The exception carries the reply text sent with the 500 status and wraps the
            // WebException raised for it.
            var failure = Assert.Throws<HttpResponseException>(() => HttpUtility.SendHttp("order=7", url));

            Assert.Equal("database down", failure.Response);
            Assert.IsType<WebException>(failure.InnerException);
        }
    }
}
