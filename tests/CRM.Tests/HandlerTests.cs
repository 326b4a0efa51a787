/*
 * Drives the two redirect handlers end to end and checks the Location each sends for a registered
 * company host and for an unknown one. Location goes through the web front end at SiteUrl with a
 * chosen Host header. SecureLocation speaks FastCGI straight to the application server at
 * SiteFastCgi and adds HTTPS=on, as the front end would for an HTTPS request. The static
 * constructor seeds the Handlerco user and its address once, before either test runs.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CRM.Model;
using Xunit;

namespace CRM.Tests
{
    /// <summary>
    /// 两个 HttpHandler 经 nginx 与 fastcgi-mono-server4（run.sh 启动）处理请求
    /// </summary>
    public class HandlerTests
    {
        static HandlerTests()
        {
            new CRM.BLL.SystemUser().SystemUserAdd(new SystemUserInfo(0, "Handlerco", "pw", "某公司", "010", "011", "张三", "139", "地址", "e@crm.example", 1, 1, 1, 1, "", "", "", 1, 1));
            // The address is written with raw SQL after the insert; LoginOutHandler is expected to
            // send Handlerco there.
            TestData.Sql("update 系统用户表 set 网址=@网址 where 用户名=@用户名",
                new SqlParameter("用户名", "Handlerco"), new SqlParameter("网址", "http://handlerco.crm.example/"));
        }

        static string Location(string host, string handler)
        {
            // Host decides which company the handler sees, while the connection itself goes to
            // SiteUrl; with redirects turned off, the 302 is returned and checked instead of being
            // followed.
            var request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["SiteUrl"] + handler);
            request.Host = host;
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                return response.Headers["Location"];
            }
        }

        /// <summary>
        /// 经 HTTPS 访问时 nginx 转给站点的请求：以 FastCGI 直接发给 fastcgi-mono-server4，带 HTTPS=on
        /// </summary>
        static string SecureLocation(string host, string handler)
        {
            // Flat list of name and value pairs holding the CGI variables the front end would
            // pass, with SERVER_PORT 443 and HTTPS on.
            string[] pairs = { "REQUEST_METHOD", "GET", "SCRIPT_NAME", "/" + handler, "SCRIPT_FILENAME", "/" + handler, "REQUEST_URI", "/" + handler,
                "PATH_INFO", "", "QUERY_STRING", "", "SERVER_PROTOCOL", "HTTP/1.1", "SERVER_PORT", "443", "REMOTE_ADDR", "127.0.0.1", "HTTP_HOST", host, "HTTPS", "on" };
            var parameters = new MemoryStream();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                byte[] name = Encoding.UTF8.GetBytes(pairs[i]), value = Encoding.UTF8.GetBytes(pairs[i + 1]);
                // Each length is written as one byte, the FastCGI short form, which only holds
                // lengths up to 127.
                parameters.WriteByte((byte)name.Length);
                parameters.WriteByte((byte)value.Length);
                parameters.Write(name, 0, name.Length);
                parameters.Write(value, 0, value.Length);
            }
            // SiteFastCgi is read as host:port.
            string[] site = ConfigurationManager.AppSettings["SiteFastCgi"].Split(':');
            using (var client = new TcpClient(site[0], int.Parse(site[1])))
            {
                var stream = client.GetStream();
                // Records go out in order: BEGIN_REQUEST with role 1 (responder) and flags 0, then
                // the parameters, then an empty PARAMS record that ends them, then an empty STDIN
                // record that ends the input.
                foreach (var record in new[] { Record(1, new byte[] { 0, 1, 0, 0, 0, 0, 0, 0 }), Record(4, parameters.ToArray()), Record(4, new byte[0]), Record(5, new byte[0]) })
                    stream.Write(record, 0, record.Length);
                var output = new StringBuilder();
                var reader = new BinaryReader(stream);
                // Reads 8-byte headers until END_REQUEST (type 3) arrives or the stream ends; only
                // STDOUT (type 6) content is kept.
                for (byte[] header = reader.ReadBytes(8); header.Length == 8 && header[1] != 3; header = reader.ReadBytes(8))
                {
                    // Content length is big-endian in bytes 4 and 5; the padding length is in byte
                    // 6, and that many bytes are skipped.
                    byte[] content = reader.ReadBytes(header[4] << 8 | header[5]);
                    reader.ReadBytes(header[6]);
                    if (header[1] == 6)
                        output.Append(Encoding.UTF8.GetString(content));
                }
                // The captured text is a CGI response: a Status header first, then further headers
                // on CRLF-separated lines.
                Assert.StartsWith("Status: 302", output.ToString());
                // Exactly one Location line must exist, or Single throws; Substring(10) drops the
                // "Location: " prefix.
                return output.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None).Single(line => line.StartsWith("Location: ")).Substring(10);
            }
        }

        /// <summary>
        /// Builds a FastCGI version-1 record for request id 1: byte 1 holds the type, bytes 4-5 the
        /// big-endian content length, there is no padding, and the content starts at byte 8. The
        /// length field limits content to 65535 bytes.
        /// </summary>
        static byte[] Record(byte type, byte[] content)
        {
            var record = new byte[8 + content.Length];
            record[0] = 1;
            record[1] = type;
            record[3] = 1;
            record[4] = (byte)(content.Length >> 8);
            record[5] = (byte)content.Length;
            content.CopyTo(record, 8);
            return record;
        }

        [Fact]
        public void DefaultHandler_sends_a_known_company_to_its_users_page_and_others_home()
        {
            // The host handlerco.localhost matches the user Handlerco and leads to its lower-case
            // users path; an unknown host falls back to /Default.aspx.
            Assert.Equal("/Users/handlerco/Default.aspx", Location("handlerco.localhost", "DefaultHandler.ashx"));
            Assert.Equal("/Default.aspx", Location("nobody.localhost", "DefaultHandler.ashx"));
            // Over HTTPS the known company still gets the same relative path.
            Assert.Equal("/Users/handlerco/Default.aspx", SecureLocation("handlerco.localhost", "DefaultHandler.ashx"));
        }

        [Fact]
        public void LoginOutHandler_sends_a_known_company_back_to_its_address_and_others_to_index()
        {
            Assert.Equal("http://handlerco.crm.example/", Location("handlerco.localhost", "LoginOutHandler.ashx"));
            Assert.Equal("/index.aspx", Location("nobody.localhost", "LoginOutHandler.ashx"));
            Assert.Equal("http://handlerco.crm.example/", SecureLocation("handlerco.localhost", "LoginOutHandler.ashx"));
        }
    }
}
