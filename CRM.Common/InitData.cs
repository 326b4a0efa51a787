/*
 * Static data-access helpers for the CRM pages. Each public method builds SqlParameter objects,
 * runs one of the private SQL constants or an inline query through SqlHelper.ExecuteDataSet or
 * ExecuteScalar against SqlHelper.connstr, and returns either the first DataTable or one field as
 * a string, int or DateTime. Most lookups are scoped by a company key cid or a row id, and
 * single-name lookups fall back to a placeholder when no row matches. GetEmployeesLookRightEids
 * decides which employee eids a user may see, and its string array has the shape GetClientStep
 * takes as eids. No state is kept between calls, and every method runs its own query.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.DBUtility;
using System.Data.SqlClient;

namespace CRM.Common
{
    public class InitData
    {
        //SQL语句
        private const string SQL_SELECT_ClientType = "select * from 客户类型表 where cid=@cid order by 序号 asc";
        private const string SQL_SELECT_ClientPhase = "select * from 客户阶段表 where cid=@cid order by 序号 asc";
        private const string SQL_SELECT_ClientStatus = "select * from 客户状态表 where cid=@cid order by 序号 asc";
        private const string SQL_SELECT_ClientRank = "select * from 客户级别表 where cid=@cid order by 序号 asc";
        private const string SQL_SELECT_ClientIndustry = "select * from 客户行业表 where cid=@cid order by 序号 asc";

        /// <summary>
        /// A regular employee's permission string comes from the group that the employee's 所属权限组
        /// points to; a boss instead reads the group row stored with cid = -2 (see
        /// GetEmployeesRight).
        /// </summary>
        private const string SQL_SELECT_EmployeesRight = "select b.权限 from 员工表 a,员工权限表 b where a.所属权限组=b.id and eid=@eid";
        private const string SQL_SELECT_BossRight = "select 权限 from 员工权限表 where cid=-2";
        /// <summary>
        /// Department, role and permission lists are per cid and unsorted; the ...NameByID queries
        /// each read a single name column by row id.
        /// </summary>
        private const string SQL_SELECT_Department = "select * from 公司部门表 where cid=@cid";
        private const string SQL_SELECT_DepartmentNameByID = "select 部门名称 from 公司部门表 where id=@id";
        private const string SQL_SELECT_Role = "select * from 员工角色表 where cid=@cid";
        private const string SQL_SELECT_RoleNameByID = "select 角色名称 from 员工角色表 where id=@id";
        private const string SQL_SELECT_Right = "select * from 员工权限表 where cid=@cid";
        private const string SQL_SELECT_RightNameByID = "select 权限组名称 from 员工权限表 where id=@id";

        private const string SQL_SELECT_EmployeesLookRightEids = "select b.部门权限,b.员工权限 from 员工表 a,员工权限表 b where a.所属权限组=b.id and eid=@eid";
        /// <summary>
        /// Reads the full employee row and is shared by GetEmployeesRight, GetSalesName,
        /// GetSalesDepartID and CheckBoss, which each use a different column of it.
        /// </summary>
        private const string SQL_SELECT_SalesName = "select * from 员工表 where eid=@eid";
        private const string SQL_SELECT_Sales = "select * from 员工表 where cid=@cid order by 姓名 asc";
        private const string SQL_SELECT_ClientName = "select * from 客户基本信息表 where id=@id";
        /// <summary>
        /// Matches the exact client name within one company; CheckClientExistence uses only the 业务员
        /// value of the first row returned.
        /// </summary>
        private const string SQL_SELECT_ClientExistence = "select 业务员 from 客户基本信息表 where cid=@cid and 客户名称=@客户名称";
        /// <summary>
        /// 老板登录名是否存在
        /// </summary>
        private const string SQL_SELECT_BossNameExistence = "select count(用户名) from 系统用户表 where 用户名=@用户名";
        private const string SQL_SELECT_BossNameUrl = "select 网址 from 系统用户表 where 用户名=@用户名";
        /// <summary>
        /// There is no cid filter, so a login name is looked up across every company's employees.
        /// </summary>
        private const string SQL_SELECT_LoginNameExistence = "select eid from 员工表 where 登录名=@登录名";
        private const string SQL_SELECT_FeedBackNameByID = "select * from 客户联系类型表 where id=@id";
        /// <summary>
        /// Provinces belong to a cid, while cities are filtered by the province value only.
        /// </summary>
        private const string SQL_SELECT_ProvinceByCid = "select * from 省份表 where cid=@cid order by 序号 asc";
        private const string SQL_SELECT_CityByProvince = "select * from 地区表 where 省份=@省份 order by 序号 asc";

        /// <summary>
        /// Reads only the newest contact date of one client in one company; ExecuteScalar gives
        /// null when the client has no contact rows.
        /// </summary>
        private const string SQL_SELECT_Contact_LastTime = "select top 1 添加日期 from 客户联系表 where cid=@cid and 客户ID=@客户ID order by 添加日期 desc";

        /// <summary>
        /// Joins each client to its latest contact date; the inner query groups by cid and 客户ID, so
        /// only clients with at least one contact row appear. The text has no WHERE, so the ' and
        /// ...' filters GetClientStep appends become part of the inner join's ON condition, which
        /// acts as a filter on the joined rows.
        /// </summary>
        private const string SQL_SELECT_ClientStep = "select a.*,b.添加日期 from 客户基本信息表 as a inner join(select 客户ID,添加日期=max(添加日期) from 客户联系表 group by cid,客户ID) as b on a.id=b.客户ID ";
        /// <summary>
        /// Appended after every filter, so the most recently contacted clients come first.
        /// </summary>
        private const string SQL_SELECT_ClientStepOrderBy = " order by 添加日期 desc";
        private const string SQL_SELECT_ClientRateNameById = "select 进度名称 from 客户进度表 where id=@id ";
        private const string SQL_SELECT_ClientPhaseID = "select id from 客户阶段表 where cid=@cid and 客户阶段=@客户阶段";

        #region 获取跟踪阶段表
            /// <summary>
            /// 获取跟踪阶段表
            /// </summary>
            /// <param name="eids">要查看的员工eid</param>
            /// <param name="ClientName">客户名称</param>
            /// <param name="ClientContactPersonName">客户联系人姓名</param>
            /// <param name="Province">省份</param>
            /// <param name="City">地区</param>
            /// <param name="Sales">业务员</param>
            public static DataTable GetClientStep(string[] eids, string ClientName, string ClientContactPersonName, string Province, string City, string Sales)
            {
                // Filters are built as SQL text fragments appended to SQL_SELECT_ClientStep; every
                // user value goes in through a named SqlParameter, and only parameter names are
                // written into the text.
                string sql_param = "";
                DataTable myDataTable;
                // Exactly one eid takes this branch. The array has fixed slots 0–5, one per
                // possible condition, and the slot of any skipped filter stays null.
                if (eids.Length > 0 && eids.Length < 2)
                {
                    sql_param = " and a.业务员=@业务员";
                    SqlParameter[] myCmdParameters = new SqlParameter[6];
                    myCmdParameters[0] = new SqlParameter("业务员", eids[0]);
                    // A null or empty name adds no filter; a non-empty one is wrapped as %name% so
                    // LIKE matches it anywhere in 客户名称.
                    if (!String.IsNullOrEmpty(ClientName) && ClientName != "")
                    {
                        sql_param += " and a.客户名称 like @客户名称 ";
                        myCmdParameters[1] = new SqlParameter("客户名称", "%" + ClientName + "%");
                    }
                    if (!String.IsNullOrEmpty(ClientContactPersonName) && ClientContactPersonName != "")
                    {
                        sql_param += " and a.主联系人 like @主联系人 ";
                        myCmdParameters[2] = new SqlParameter("主联系人", "%" + ClientContactPersonName + "%");
                    }
                    // "-1" means no selection for province, city and sales; any other value adds
                    // an equality filter.
                    if (Province != "-1")
                    {
                        sql_param += " and a.省份=@省份 ";
                        myCmdParameters[3] = new SqlParameter("省份", Province);
                    }
                    if (City != "-1")
                    {
                        sql_param += " and a.地区=@地区";
                        myCmdParameters[4] = new SqlParameter("地区", City);
                    }
                    if (Sales != "-1")
                    {
                        // Named 业务员5 so it does not clash with @业务员, which is already bound to
                        // eids[0]; both salesman conditions must then hold.
                        sql_param += " and a.业务员=@业务员5";
                        myCmdParameters[5] = new SqlParameter("业务员5", Sales);
                    }
                    myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientStep + sql_param + SQL_SELECT_ClientStepOrderBy, myCmdParameters).Tables[0];
                }
                else
                {
                    // With several eids, the first eids.Length slots hold one parameter per eid
                    // and the five slots after them hold the optional filters, in the same order
                    // as in the one-eid branch.
                    SqlParameter[] myCmdParameters = new SqlParameter[eids.Length + 5];
                    // For three eids the text becomes ' and (a.业务员=@业务员 or a.业务员=@业务员1 or
                    // a.业务员=@业务员3)', with eids[0], eids[1] and eids[2] in slots 0, 1 and 2. The
                    // loop covers only the middle eids, and the last one is named after
                    // eids.Length.
                    sql_param = " and (a.业务员=@业务员";
                    myCmdParameters[0] = new SqlParameter("业务员", eids[0]);
                    // With two eids the loop body does not run, and only @业务员 and @业务员2 are used.
                    for (int i = 1; i < eids.Length - 1; i++)
                    {
                        sql_param += " or a.业务员=@业务员" + i;
                        myCmdParameters[i] = new SqlParameter("业务员" + i, eids[i]);
                    }
                    sql_param += " or a.业务员=@业务员" + eids.Length + ")";
                    myCmdParameters[eids.Length - 1] = new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]);
                    if (!String.IsNullOrEmpty(ClientName) && ClientName != "")
                    {
                        sql_param += " and a.客户名称 like @客户名称 ";
                        myCmdParameters[eids.Length] = new SqlParameter("客户名称", "%" + ClientName + "%");
                    }
                    if (!String.IsNullOrEmpty(ClientContactPersonName) && ClientContactPersonName != "")
                    {
                        sql_param += " and a.主联系人 like @主联系人 ";
                        myCmdParameters[eids.Length + 1] = new SqlParameter("主联系人", "%" + ClientContactPersonName + "%");
                    }
                    if (Province != "-1")
                    {
                        sql_param += " and a.省份=@省份 ";
                        myCmdParameters[eids.Length + 2] = new SqlParameter("省份", Province);
                    }
                    if (City != "-1")
                    {
                        sql_param += " and a.地区=@地区";
                        myCmdParameters[eids.Length + 3] = new SqlParameter("地区", City);
                    }
                    if (Sales != "-1")
                    {
                        // Concatenation runs left to right, so the name is 业务员 followed by
                        // eids.Length and then the digit 4, e.g. 业务员34 for three eids. The next
                        // line builds the same text, so both names match.
                        sql_param += " and a.业务员=@业务员" + eids.Length + 4;
                        myCmdParameters[eids.Length + 4] = new SqlParameter("业务员" + eids.Length + 4, Sales);
                    }
                    // Unlike the one-eid branch, the eid conditions are wrapped in parentheses so
                    // the OR list stays separate from the AND filters that follow it.
                    myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientStep + sql_param + SQL_SELECT_ClientStepOrderBy, myCmdParameters).Tables[0];
                }
                return myDataTable;
            }
        #endregion

        #region 查询客户类型表
        /// <summary>
        /// 查询客户类型表
        /// </summary>
        public static DataTable InitData_ClientType(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientType, myParam_cid).Tables[0];

        }
        #endregion

        #region 查询客户阶段表
        /// <summary>
        /// 查询客户阶段表
        /// </summary>
        public static DataTable InitData_ClientPhase(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientPhase, myParam_cid).Tables[0];
        }
        #endregion

        #region 查询客户状态表
        /// <summary>
        /// 查询客户状态表
        /// </summary>
        public static DataTable InitData_ClientStatus(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientStatus, myParam_cid).Tables[0];
        }
        #endregion

        #region 查询客户级别表
        /// <summary>
        /// 查询客户级别表
        /// </summary>
        public static DataTable InitData_ClientRank(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRank, myParam_cid).Tables[0];
        }
        #endregion

        #region 查询客户行业表
        /// <summary>
        /// 查询客户行业表
        /// </summary>
        public static DataTable InitData_ClientIndustry(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientIndustry, myParam_cid).Tables[0];
        }
        #endregion


        #region 通过eid查看员工权限
        /// <summary>
        /// 通过读取员工权限表中的权限来显示各个功能是否可用
        /// </summary>
        public static DataTable GetEmployeesRight(string eid)
        {
            SqlParameter myParam_eid = new SqlParameter("eid", eid);

            // Loads the whole employee row only to read its boss flag; an eid with no employee row
            // makes the method return null instead of a table.
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SalesName, myParam_eid).Tables[0];
            if (myDataTable.Rows.Count > 0)
            {
                // Bosses (boss reads "1") get the permission row stored at cid = -2, regardless of
                // their own group; everyone else gets the 权限 of the group their 所属权限组 refers to.
                if (myDataTable.Rows[0]["boss"].ToString() == "1")
                {
                    return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_BossRight).Tables[0];
                }
                else
                {
                    return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_EmployeesRight, myParam_eid).Tables[0];
                }
            }
            return null;
        }
        #endregion

        #region 查询部门信息
        /// <summary>
        /// 查询部门信息
        /// </summary>
        public static DataTable GetDepartmentByCid(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Department, myParam_cid).Tables[0];
        }
        #endregion

        #region 查询角色信息
        /// <summary>
        /// 查询角色信息
        /// </summary>
        public static DataTable GetRoleByCid(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Role, myParam_cid).Tables[0];
        }
        #endregion

        #region 查询所有的权限
        /// <summary>
        /// 查询所有的权限
        /// </summary>
        public static DataTable GetRightByCid(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Right, myParam_cid).Tables[0];
        }
        #endregion

        #region 获取省份列表
        /// <summary>
        /// 获取省份列表
        /// </summary>
        public static DataTable GetProvinceByCid(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ProvinceByCid, myParam_cid).Tables[0];
        }
        #endregion

        #region 获取地区列表
        /// <summary>
        /// 获取地区列表
        /// </summary>
        public static DataTable GetCityByProvince(string 省份)
        {
            // Cities are keyed by the province value, not by cid.
            SqlParameter myParam_省份 = new SqlParameter("省份", 省份);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_CityByProvince, myParam_省份).Tables[0];
        }
        #endregion

        #region 获取该员工可以查看的员工
        /// <summary>
        /// 获取该员工可以查看的员工
        /// </summary>
        public static string[] GetEmployeesLookRightEids(string eid, string cid)
        {
            // The first query reads the user's permission group and boss flag; the group's name
            // then picks a second query whose eid column becomes the result.
            string sql = "select 所属权限组,boss from 员工表 where eid=@eid";
            SqlParameter myParam = new SqlParameter("eid", eid);
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, sql, new SqlParameter("eid", eid)).Tables[0];
            if (myDataTable.Rows.Count > 0)
            {
                // The group id is turned into its name by GetRightNameByID, which returns "无" for
                // an unknown id, so such users fall to the default case.
                string rightName = GetRightNameByID(myDataTable.Rows[0]["所属权限组"].ToString());
                switch (rightName)
                {
                    // 管理员 sees every non-boss employee of the company cid.
                    case "管理员":
                        sql = "select eid from 员工表 where boss=0 and cid=@cid";
                        myParam = new SqlParameter("cid", cid);
                        break;
                    // 代理 sees the employees of its own department; the subquery reuses @eid, so
                    // myParam stays the eid parameter.
                    case "代理":
                        sql = "select eid from 员工表 where 部门=(select 部门 from 员工表 where eid=@eid)";
                        break;
                    // 一般客户 sees only itself: 'select eid=@eid' reads no table and returns one row
                    // whose eid column is the given value.
                    case "一般客户":
                        sql = "select eid=@eid";
                        break;
                    // Any other group name sees all employees of cid.
                    default:
                        sql = "select eid from 员工表 where cid=@cid";
                        myParam = new SqlParameter("cid", cid);
                        break;
                }
                // The boss flag overrides the group choice, and the user sees all employees of
                // cid.
                if (myDataTable.Rows[0]["boss"].ToString() == "1")
                {
                    sql = "select eid from 员工表 where cid=@cid";
                    myParam = new SqlParameter("cid", cid);
                }
            }
            // If no employee row matched at the start, sql and myParam are still the first query
            // with @eid. That query again returns no rows, so the method ends with the fallback
            // below.
            myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, sql, myParam).Tables[0];
            if (myDataTable.Rows.Count > 0)
            {
                // Copies the eid column into a string array in row order.
                string[] myEmployees = new string[myDataTable.Rows.Count];
                for (int i = 0; i < myDataTable.Rows.Count; i++)
                {
                    myEmployees[i] = myDataTable.Rows[i]["eid"].ToString();
                }
                return myEmployees;
            }
            // With no rows the caller still gets a one-element array holding the user's own eid,
            // never an empty one.
            return new string[] { eid };
        }
        #endregion

        #region 获取员工姓名
        /// <summary>
        /// 获取员工姓名
        /// </summary>
        public static string GetSalesName(string eid)
        {
            SqlParameter myParam_eid = new SqlParameter("eid", eid);

            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SalesName, myParam_eid).Tables[0];
            // "无" stands for an unknown eid; the other name lookups below return the same
            // placeholder.
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["姓名"].ToString();
            else
                return "无";
        }
        #endregion

        #region 获取员工的部门ID
        /// <summary>
        /// 获取获取员工的部门ID
        /// </summary>
        public static string GetSalesDepartID(string eid)
        {
            SqlParameter myParam_eid = new SqlParameter("eid", eid);

            // There is no row check, so the eid must exist; an empty result makes Rows[0] throw.
            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SalesName, myParam_eid).Tables[0].Rows[0]["部门"].ToString();
        }
        #endregion

        #region 根据cid查询所有员工
        /// <summary>
        ///  根据cid查询所有员工
        /// </summary>
        public static DataTable GetSalesByCid(string cid)
        {
            SqlParameter myParam_cid = new SqlParameter("cid", cid);

            return SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Sales, myParam_cid).Tables[0];
        }
        #endregion

        #region 获取客户名称
        /// <summary>
        /// 获取客户名称
        /// </summary>
        public static string GetClientName(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientName, myParam_id).Tables[0];
            // Returns a prompt text instead of "无" when the id matches no client.
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["客户名称"].ToString();
            else
                return "无联系，请点击上面的按钮添加";
        }
        #endregion

        #region 获取客户阶段ID
        /// <summary>
        /// 获取客户阶段ID
        /// </summary>
        public static int GetClientPhaseID(int cid, string PhaseName)
        {
            // cid is an int here, unlike the string cid of the other methods, and the phase is
            // matched by its exact name.
            SqlParameter[] myParameters = new SqlParameter[2];
            myParameters[0] = new SqlParameter("cid", cid);
            myParameters[1] = new SqlParameter("客户阶段", PhaseName);
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientPhaseID, myParameters).Tables[0];
            // The first matching id is parsed to int; -1 means the company has no phase of that
            // name.
            if (myDataTable.Rows.Count > 0)
                return int.Parse(myDataTable.Rows[0]["id"].ToString());
            else
                return -1;
        }
        #endregion

        #region 检测是否已经存在该客户
        /// <summary>
        /// 检测是否已经存在该客户
        /// </summary>
        /// <returns>已经存在返回业务员，否则返回""</returns>
        public static string CheckClientExistence(string cid, string ClientName)
        {
            string ClientEid = "";
            SqlParameter[] myParameters = new SqlParameter[2];
            myParameters[0] = new SqlParameter("cid", cid);
            myParameters[1] = new SqlParameter("客户名称", ClientName);
            // ExecuteScalar gives the 业务员 of the first matching client, or null when none exists,
            // which becomes "". A NULL 业务员 comes back as DBNull, whose ToString is also "", so
            // that case looks the same as a missing client.
            object checkclientExistence = SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientExistence, myParameters);
            if (null != checkclientExistence)
                ClientEid = checkclientExistence.ToString();
            else
                ClientEid = "";
            return ClientEid;
        }
        #endregion

        #region 检测登录名是否存在
        /// <summary>
        /// 检测登录名是否存在
        /// </summary>
        public static string CheckLoginNameExistence(string LoginName)
        {
            string LoginNameExist = "";
            SqlParameter myParameters = new SqlParameter("登录名", LoginName);
            // Returns the eid that owns the login name as text, or "" when the name is not in use.
            object checkLoginNameExistence = SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, SQL_SELECT_LoginNameExistence, myParameters);
            if (null != checkLoginNameExistence)
                LoginNameExist = checkLoginNameExistence.ToString();
            else
                LoginNameExist = "";
            return LoginNameExist;
        }
        #endregion

        #region 检测老板名称是否已经存在
        /// <summary>
        /// 检测老板名称是否已经存在
        /// </summary>
        public static string CheckBossNameExistence(string BossName)
        {
            string BossNameExist = "";
            SqlParameter myParameters = new SqlParameter("用户名", BossName);
            // count() always yields one row, so the scalar is present. Any count above zero, e.g.
            // 2 duplicate names, maps to "1", and zero maps to "0".
            object checkBossNameExistence = SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, SQL_SELECT_BossNameExistence, myParameters);
            if (int.Parse(checkBossNameExistence.ToString()) > 0)
                BossNameExist = "1";
            else
                BossNameExist = "0";
            return BossNameExist;
        }
        #endregion

        #region 获取老板用户名对应的网址
        /// <summary>
        /// 获取老板用户名对应的网址
        /// </summary>
        public static string CheckBossNameUrl(string BossName)
        {
            string BossNameExistUrl = "";
            SqlParameter myParameters = new SqlParameter("用户名", BossName);
            // Reads the 网址 of the first 系统用户表 row with that user name; the result is "" when the
            // name is unknown.
            object checkBossNameUrl = SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, SQL_SELECT_BossNameUrl, myParameters);
            if (null != checkBossNameUrl)
                BossNameExistUrl = checkBossNameUrl.ToString();
            else
                BossNameExistUrl = "";
            return BossNameExistUrl;
        }
        #endregion

        #region 检测是否是老板
        /// <summary>
        /// 检测是否是老板
        /// </summary>
        public static string CheckBoss(string eid)
        {
            SqlParameter myParam_eid = new SqlParameter("eid", eid);

            // Returns "1" only when the employee exists and its boss column reads "1"; a missing
            // employee and a non-boss both give "-1".
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SalesName, myParam_eid).Tables[0];
            if (myDataTable.Rows.Count > 0)
            {
                if (myDataTable.Rows[0]["boss"].ToString() == "1")
                {
                    return "1";
                }
            }
            return "-1";
        }
        #endregion

        #region 根据ID获取联系类型名称
        /// <summary>
        /// 根据ID获取联系类型名称
        /// </summary>
        public static string GetFeedBackNameByID(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);

            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_FeedBackNameByID, myParam_id).Tables[0];
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["联系类型"].ToString();
            else
                return "无";
        }
        #endregion

        #region 根据部门ID获取名称
        /// <summary>
        /// 根据部门ID获取名称
        /// </summary>
        public static string GetDepartmentNameByID(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);

            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_DepartmentNameByID, myParam_id).Tables[0];
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["部门名称"].ToString();
            else
                return "无";
        }
        #endregion

        #region 根据角色ID获取名称
        /// <summary>
        /// 根据角色ID获取名称
        /// </summary>
        public static string GetRoleNameByID(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);

            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_RoleNameByID, myParam_id).Tables[0];
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["角色名称"].ToString();
            else
                return "无";
        }
        #endregion

        #region 根据权限组ID获取名称
        /// <summary>
        /// 根据权限组ID获取名称
        /// </summary>
        public static string GetRightNameByID(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);

            // GetEmployeesLookRightEids compares this name against fixed group names, so renaming
            // a group in the table changes which employees that group may see.
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_RightNameByID, myParam_id).Tables[0];
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["权限组名称"].ToString();
            else
                return "无";
        }
        #endregion

        #region 获取指定表中指定列的最后一个id
        /// <summary>
        /// 获取指定表中指定列的最后一个id
        /// </summary>
        /// <param name="列名"></param>
        /// <param name="表名"></param>
        public static string GetIDENTITY(string 列名, string 表名, string 排序)
        {
            // Column, table and sort names go directly into the SQL text; for example 列名 "id", 表名
            // "T" and 排序 "id" give 'select top 1 id from T order by id desc', the largest id.
            string sql = "select top 1 " + 列名 + " from " + 表名 + " order by " + 排序 + " desc";
            // Convert.ToString turns a null scalar (an empty table) or DBNull into "".
            return Convert.ToString(SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, sql));
        }
        #endregion

        #region 获取最后联系日期
        /// <summary>
        /// 获取最后联系日期
        /// </summary>
        public static DateTime GetContactLastTime(string cid, string ClientID)
        {
            // 1900-1-1 is returned when the client has no contact rows, so callers get a date that
            // sorts before any real contact.
            DateTime myDateTime = DateTime.Parse("1900-1-1");
            SqlParameter[] myParameters = new SqlParameter[2];
            myParameters[0] = new SqlParameter("cid", cid);
            myParameters[1] = new SqlParameter("客户ID", ClientID);
            // The scalar is turned into text with ToString and read back with DateTime.Parse, both
            // under the current culture.
            object contactLastTime = SqlHelper.ExecuteScalar(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Contact_LastTime, myParameters);
            if (null != contactLastTime)
                myDateTime = DateTime.Parse(contactLastTime.ToString());
            else
                myDateTime = DateTime.Parse("1900-1-1");
            return myDateTime;
        }
        #endregion

        #region 根据客户进度表id找到名称
        /// <summary>
        /// 根据客户进度表id找到名称
        /// </summary>
        public static string GetClientRateNameById(string id)
        {
            SqlParameter myParam_id = new SqlParameter("id", id);

            // Looks up the 进度名称 of one 客户进度表 row by id, or returns "无" when the id matches no row.
            DataTable myDataTable = SqlHelper.ExecuteDataSet(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRateNameById, myParam_id).Tables[0];
            if (myDataTable.Rows.Count > 0)
                return myDataTable.Rows[0]["进度名称"].ToString();
            else
                return "无";
        }
        #endregion
    }
}
