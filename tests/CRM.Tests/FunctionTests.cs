/*
 * Runs function.PrintRight against a hand-built HttpContext and checks that the HTML it writes to
 * the response contains the logo link. The work happens in a separate application domain, and the
 * captured text comes back to the test as a string through domain data.
 */
using System;
using System.IO;
using System.Web;
using CRM.Common;
using Xunit;

namespace CRM.Tests
{
    public class FunctionTests
    {
        [Fact]
        public void PrintRight_writes_the_logo_link_into_the_response()
        {
            // Mono 的 System.Web 建立 HttpContext 后接管整个应用程序域的配置读取，故在单独的应用程序域中运行
            AppDomain domain = AppDomain.CreateDomain("PrintRight", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(PrintIntoResponse);
                Assert.Contains("<a href=\"http://www.garmelix.example/Default.aspx\" target=\"_blank\"><img src=\"http://www.garmelix.example/images/logo1.png\"", (string)domain.GetData("output"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void PrintIntoResponse()
        {
            var writer = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""), new HttpResponse(writer));
            function.PrintRight();
            // Flush moves buffered response output into the StringWriter; without it the captured
            // text could be missing what PrintRight wrote.
            HttpContext.Current.Response.Flush();
            // Only a string crosses back, because the writer itself stays in the child domain,
            // which is unloaded afterwards.
            AppDomain.CurrentDomain.SetData("output", writer.ToString());
        }
    }
}
