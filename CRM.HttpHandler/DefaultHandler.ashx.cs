/*
 * Redirects each request to a per-boss Default.aspx under Users when the first label of the
 * request host names an existing boss; otherwise it redirects to the site's Default.aspx.
 */
using System;
using System.Web;
using System.Web.Services;
using CRM.Common;

namespace CRM.HttpHandler
{
    public class DefaultHandler : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {

            string url_ = context.Request.Url.AbsoluteUri.ToLower();//原始域名

            string bossname_ = "";

            if (url_ != "")
            {
                //解析bossname
                string hostAndPath_ = url_.Replace("http://", "").Replace("https://", "");

                bossname_ = hostAndPath_.Split('.')[0];
            }

            if (bossname_ != "")
            {

                string check=InitData.CheckBossNameExistence(bossname_);
                
                // Only the string "1" counts as found; any other result falls back to
                // Default.aspx.
                if (check == "1")
                {
                    context.Response.Redirect("Users/" + bossname_ + "/Default.aspx");
                }
                else
                {
                    context.Response.Redirect("Default.aspx");
                }
            }
            else
            {
                context.Response.Redirect("Default.aspx");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
