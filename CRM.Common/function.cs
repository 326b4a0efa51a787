/*
 * A static method writes a fixed logo link straight into the current HTTP response. It only works
 * while a request is being handled and HttpContext.Current is set, and the markup lands wherever
 * the response output stands when it is called.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CRM.DBUtility;   //CRM.DBUtility类的名称空间
using System.Text;

///正则表示用

namespace CRM.Common
{
    public class function : System.Web.UI.Page
    {
        /// <summary>
        /// 打印版权信息
        /// </summary>
        public static void PrintRight()
        {
            StringBuilder sbHTML = new StringBuilder();
            sbHTML.Append("<a href=\"http://www.garmelix.example/Default.aspx\" target=\"_blank\"><img src=\"http://www.garmelix.example/images/logo1.png\" style=\" margin-left:-14px;\" border=0 /></a>");
            HttpContext.Current.Response.Write(sbHTML.ToString());
        }
    }
}
