using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Net;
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
            TestData.Sql("update 系统用户表 set 网址=@网址 where 用户名=@用户名",
                new SqlParameter("用户名", "Handlerco"), new SqlParameter("网址", "http://handlerco.crm.example/"));
        }

        static string Location(string host, string handler)
        {
            var request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["SiteUrl"] + handler);
            request.Host = host;
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                return response.Headers["Location"];
            }
        }

        [Fact]
        public void DefaultHandler_sends_a_known_company_to_its_users_page_and_others_home()
        {
            Assert.Equal("/Users/handlerco/Default.aspx", Location("handlerco.localhost", "DefaultHandler.ashx"));
            Assert.Equal("/Default.aspx", Location("nobody.localhost", "DefaultHandler.ashx"));
        }

        [Fact]
        public void LoginOutHandler_sends_a_known_company_back_to_its_address_and_others_to_index()
        {
            Assert.Equal("http://handlerco.crm.example/", Location("handlerco.localhost", "LoginOutHandler.ashx"));
            Assert.Equal("/index.aspx", Location("nobody.localhost", "LoginOutHandler.ashx"));
        }
    }
}
