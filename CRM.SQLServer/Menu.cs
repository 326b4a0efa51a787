/*
 * Reads the child menus of one parent from 菜单表 and maps each row into a CRM.Model.MenuInfo. This
 * is the only operation here; the class keeps no state.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DBUtility;
using System.Data.SqlClient;
using CRM.Model;
using System.Web.UI.WebControls;
using CRM.BLL;


namespace CRM.SQLServer
{
    public class Menu : Imenu
    {
        #region IMenu 成员

        /// <summary>
        /// Filters only on 上级菜单, with no order by, so children come back in the database's order.
        /// </summary>
        private const string SQL_SELECT_Menu = "select * from 菜单表 where 上级菜单=@上级菜单";


        /// <summary>
        ///  根据上级id得到下级菜单
        /// </summary>
        /// <param name="fid"></param>
        /// <returns></returns>
        public IList<CRM.Model.MenuInfo> GetMenuByFid(string fid)
        {
            IList<CRM.Model.MenuInfo> menuinfos = new List<CRM.Model.MenuInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("上级菜单", fid);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Menu, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Five columns are read by position: int, string, int, string, string; a NULL
                    // in any of them makes its Get call throw.
                    CRM.Model.MenuInfo menuinfo = new CRM.Model.MenuInfo(reader.GetInt32(0), reader.GetString(1), reader.GetInt32(2), reader.GetString(3), reader.GetString(4));
                    menuinfos.Add(menuinfo);
                }
            }
            return menuinfos;
        }

        #endregion
    }
}
