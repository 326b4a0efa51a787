/*
 * Stores and reads customer contact records in the 客户联系表 table on SQL Server, converting each row
 * into a ClientContactInfo. Each query starts from a base SELECT, appends parameterised filter
 * fragments and ends with the ORDER BY clause, so the fragment constants only work when
 * concatenated in that order. The readers map columns by ordinal to the ClientContactInfo
 * constructor, so the table's column order and types must match that argument order. Writes bind
 * one named SqlParameter per SQL placeholder and run through SqlHelper with the shared connection
 * string.
 */
using CRM.DBUtility;
using CRM.IDAL;
using CRM.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace CRM.SQLServer
{
    /// <summary>
    /// Implements IClientContact with plain SQL text. Every method opens its own command through
    /// SqlHelper and keeps no state between calls.
    /// </summary>
    public class ClientContact : IClientContact
    {
        #region SQL语句

        /// <summary>
        /// The "where 1=1" is always true, so each optional filter fragment below can begin with "
        /// and" no matter how many are appended.
        /// </summary>
        private const string SQL_SELECT_ClientContact = "select * from 客户联系表 where 1=1 ";
        /// <summary>
        /// Filter fragments with a leading space. They are appended after the base SELECT and
        /// before OrderBy, never used alone.
        /// </summary>
        private const string SQL_SELECT_ClientContactByCID = " and cid=@cid";
        private const string SQL_SELECT_ClientContactByClientID = " and 客户ID=@客户ID";
        private const string SQL_SELECT_ClientContactByID = " and id=@id";

        /// <summary>
        /// Joins contacts to 客户基本信息表 so that the condition search can filter on customer columns
        /// such as 客户名称, 省份 and 地区. "a.*" keeps the result to contact columns only, so the
        /// positional reader below still lines up.
        /// </summary>
        private const string SQL_SELECT_ClientContactByCondition="select a.* from 客户联系表 a,客户基本信息表 b where a.客户ID=b.id and a.cid=@cid ";

        /// <summary>
        /// Newest records first. Every SELECT in this class appends it last.
        /// </summary>
        private const string OrderBy=" order by 添加日期 desc";
        /// <summary>
        /// Fourteen placeholders and no id, so the row id is left to the database.
        /// </summary>
        private const string SQL_ADD_ClientContact = "insert into 客户联系表(cid,客户ID,联系反馈类型,主题,内容描述,需求意向,添加日期,重要程度,是否完成,完成日期,创建日期,业务员,联系方式,进度) values(@cid,@客户ID,@联系反馈类型,@主题,@内容描述,@需求意向,@添加日期,@重要程度,@是否完成,@完成日期,@创建日期,@业务员,@联系方式,@进度)";
        /// <summary>
        /// Overwrites every column of the row matched by id, so the caller must pass a fully
        /// populated entity, not just the changed fields.
        /// </summary>
        private const string SQL_EDIT_ClientContact = "update 客户联系表 set cid=@cid,客户ID=@客户ID,联系反馈类型=@联系反馈类型,主题=@主题,内容描述=@内容描述,需求意向=@需求意向,添加日期=@添加日期,重要程度=@重要程度,是否完成=@是否完成,完成日期=@完成日期,创建日期=@创建日期,业务员=@业务员,联系方式=@联系方式,进度=@进度 where id=@id";
        private const string SQL_DELETE_ClientContactByID = "delete from 客户联系表 where id=@id";
        private const string SQL_DELETE_ClientContactByCID = "delete from 客户联系表 where cid=@cid";

        #endregion

        #region 根据客户ID获得联系记录
        /// <summary>
        /// 根据客户ID获得联系记录
        /// </summary>
        /// <param name="clientID">客户ID</param>
        public IList<ClientContactInfo> GetClientContactByClientID(string cid,string clientID)
        {
            // Parameters are bound by name, not position, so their order here need not follow the
            // order in the SQL.
            SqlParameter[] paras = new SqlParameter[2]{
                new SqlParameter("cid",cid),
                new SqlParameter("客户ID",clientID)
            };

            IList<ClientContactInfo> contactsInfo = new List<ClientContactInfo>();
            // The reader is disposed by the using block before the method returns, so the list is
            // complete and detached from the connection.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContact + SQL_SELECT_ClientContactByCID + SQL_SELECT_ClientContactByClientID + OrderBy, paras))
            {
                while (sdr.Read())
                {
                    // Columns 0 to 14 are read by position with typed getters. A NULL in any of
                    // them, or a type that differs from the getter, raises an exception for the
                    // whole call.
                    ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                    contactsInfo.Add(contactsinfo);
                }
            }

            // Unlike the other readers, this one never returns an empty list. When nothing
            // matches, it adds a single placeholder entry.
            if (contactsInfo.Count < 1)
            {
                // In the placeholder, every numeric field is -1, column 4 holds the "no data,
                // please add" text and the dates are the current time. Callers can recognise it by
                // its -1 values.
                ClientContactInfo contactsinfo = new ClientContactInfo(-1, -1, -1, -1, "无数据，请添加", "-1", "-1", DateTime.Now, -1, -1, DateTime.Now, DateTime.Now,-1,-1,-1);
                contactsInfo.Add(contactsinfo);
            }

            return contactsInfo;
        }
        #endregion

        #region 根据ID获得联系记录
        /// <summary>
        /// 根据ID获得联系记录
        /// </summary>
        /// <param name="id">ID</param>
        public IList<ClientContactInfo> GetClientContactByID(string id)
        {
            SqlParameter para =  new SqlParameter("id",id);

            IList<ClientContactInfo> contactsInfo = new List<ClientContactInfo>();
            // Filters by id only, with no cid condition, so any company's row with that id is
            // returned. The list is empty when the id does not exist.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContact + SQL_SELECT_ClientContactByID + OrderBy, para))
            {
                while (sdr.Read())
                {
                    ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                    contactsInfo.Add(contactsinfo);
                }
            }

            return contactsInfo;
        }
        #endregion

        #region 根据查询条件获得联系记录
        /// <summary>
        /// 根据查询条件获得联系记录
        /// </summary>
        /// <param name="cid">公司ID</param>
        /// <param name="eids">部门</param>
        public IList<ClientContactInfo> GetClientContactByEids(string cid,string[] eids)
        {
            string s = "";
            IList<ClientContactInfo> contactInfo = new List<ClientContactInfo>();

            #region 判断是否为管理员，是表示查询某部门的信息，不是表示查询本部门信息
            // One entry means a single salesperson's own records. Several entries build an OR
            // group over all of them. An empty array throws IndexOutOfRangeException at eids[0].
            if (eids.Length == 1)
            {
                // Added after the cid fragment, so the final SQL is base + " and cid=@cid and
                // 业务员=@业务员" + OrderBy.
                s = " and 业务员=@业务员";
                SqlParameter[] paras = new SqlParameter[2]{
                                new SqlParameter("业务员",eids[0]),
                                new SqlParameter("cid",cid)
                            };
                using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContact + SQL_SELECT_ClientContactByCID + s + OrderBy, paras))
                {
                    while (sdr.Read())
                    {
                        ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                        contactInfo.Add(contactsinfo);
                    }
                }
            }
            else
            {
                // One slot per salesperson plus one for cid.
                SqlParameter[] paras = new SqlParameter[eids.Length + 1];
                 s = " and (业务员=@业务员";

                paras[0] = (new SqlParameter("业务员", eids[0]));

                // Trace for eids = {"3","7","9"}: the loop runs only for i = 1 and adds @业务员1 =
                // "7". Lines after it add @业务员3 = "9" and @cid. The result is " and (业务员=@业务员 or
                // 业务员=@业务员1 or 业务员=@业务员3)". With two entries the loop does not run and the names
                // are @业务员 and @业务员2.
                for (int i = 1; i < eids.Length - 1; i++)
                {
                    s += " or 业务员=@业务员" + i;
                    paras[i] = (new SqlParameter("业务员" + i, eids[i]));
                }

                // The last placeholder is named with eids.Length, and the matching parameter below
                // must use the same name or the query fails on an undeclared variable.
                s += " or 业务员=@业务员" + eids.Length + ")";
                    paras[eids.Length - 1] = (new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]));
                    // cid always takes the final slot, index eids.Length.
                    paras[eids.Length] = (new SqlParameter("cid", cid));

                using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContact + SQL_SELECT_ClientContactByCID + s + OrderBy, paras))
                {
                    while (sdr.Read())
                    {
                        ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                        contactInfo.Add(contactsinfo);
                    }
                }
            }

            #endregion

            return contactInfo;
        }
        #endregion

        #region 根据查询条件获得联系记录
        /// <summary>
        /// 根据查询条件获得联系记录
        /// </summary>
        /// <param name="cid">公司ID</param>
        /// <param name="eids">部门</param>
        /// <param name="ContactTime1">添加时间1</param>
        /// <param name="ContactTime2">添加时间2</param>
        /// <param name="ClientName">客户名称</param>
        /// <param name="Province">省份</param>
        /// <param name="City">市</param>
        /// <param name="Sales">业务员</param>
        /// <param name="ClientRate">客户级别</param>
        /// <param name="FeedbackType">联系类别</param>
        /// <param name="ContactType">联系方式</param>
        public IList<ClientContactInfo> GetClientContactByCondition(string cid, string[] eids,string ContactTime1,string ContactTime2,string ClientName,string Province,string City,string Sales,string ClientRate,string FeedbackType,string ContactType)
        {
            string s = "";
            IList<ClientContactInfo> contactInfo = new List<ClientContactInfo>();

            #region 判断是否为管理员，是表示查询某部门的信息，不是表示查询本部门信息
            // Same split as GetClientContactByEids, but it queries the joined tables, so
            // salesperson columns need the "a." prefix to be unambiguous.
            if (eids.Length == 1)
            {
                
                s = " and a.业务员=@业务员";
                // Fixed slots: 0 salesperson, 1 cid, 2 to 10 the optional filters. Slots for
                // filters not applied stay null.
                SqlParameter[] paras = new SqlParameter[11];
                paras[0] = (new SqlParameter("业务员", eids[0]));
                paras[1] = (new SqlParameter("cid", cid));

                // A null or empty name skips the filter. Otherwise it matches anywhere in 客户名称
                // through LIKE with % on both sides, e.g. "Tech" becomes "%Tech%".
                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    s += " and 客户名称 like @客户名称 ";
                    paras[2] = (new SqlParameter("客户名称", "%" + ClientName + "%"));
                }

                // For the dropdown-style filters, "-1" means "any" and adds no condition. Any
                // other value, including null, adds an equality condition.
                if (Province !="-1")
                {
                    s += " and 省份=@省份 ";
                    paras[3] = (new SqlParameter("省份", Province));
                }

                if (City != "-1")
                {
                    s += " and 地区=@地区";
                    paras[4] = (new SqlParameter("地区", City));
                }

                // This adds a second salesperson condition ANDed with the one from eids, so a row
                // must match both.
                if (Sales != "-1")
                {
                    s += " and a.业务员=@业务员5";
                    paras[5] = (new SqlParameter("业务员5", Sales));
                }

                // Date bounds are passed as strings and both are inclusive. Either one can be
                // given alone for an open range.
                if (!string.IsNullOrEmpty(ContactTime1) && ContactTime1 != "")
                {
                    s += " and 添加日期>=@添加日期1";
                    paras[6] = (new SqlParameter("添加日期1", ContactTime1));
                }

                if (!string.IsNullOrEmpty(ContactTime2) && ContactTime2 != "")
                {
                    s += " and 添加日期<=@添加日期2";
                    paras[7] = (new SqlParameter("添加日期2", ContactTime2));
                }

                // The customer-rate argument is matched against the 进度 column.
                if (ClientRate != "-1")
                {
                    s += " and 进度=@进度 ";
                    paras[8] = (new SqlParameter("进度", ClientRate));
                }

                if (FeedbackType != "-1")
                {
                    s += " and 联系反馈类型=@联系反馈类型 ";
                    paras[9] = (new SqlParameter("联系反馈类型", FeedbackType));
                }

                if (ContactType != "-1")
                {
                    s += " and 联系方式=@联系方式 ";
                    paras[10] = (new SqlParameter("联系方式", ContactType));
                }

                using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContactByCondition + s + OrderBy, paras))
                {
                    while (sdr.Read())
                    {
                        ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                        contactInfo.Add(contactsinfo);
                    }
                }
            }
            else
            {
                // Layout: 0 to eids.Length−1 salespersons, eids.Length cid, then eids.Length+1 to
                // eids.Length+9 for the nine optional filters in the same order as the
                // single-salesperson branch.
                SqlParameter[] paras = new SqlParameter[eids.Length + 10];
                s = " and (a.业务员=@业务员";
                paras[0] = (new SqlParameter("业务员", eids[0]));

                for (int i = 1; i < eids.Length - 1; i++)
                {
                    s += " or a.业务员=@业务员" + i;
                    paras[i] = (new SqlParameter("业务员" + i, eids[i]));
                }

                // Closes the OR group before any AND filter is added, so the optional filters
                // apply to the whole group.
                s += " or a.业务员=@业务员" + eids.Length + ")";
                paras[eids.Length - 1] = (new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]));
                paras[eids.Length] = (new SqlParameter("cid", cid));

                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    s += " and 客户名称 like @客户名称 ";
                    paras[eids.Length + 1] = (new SqlParameter("客户名称", "%" + ClientName + "%"));
                }

                if (Province != "-1")
                {
                    s += " and 省份=@省份 ";
                    paras[eids.Length + 2] = (new SqlParameter("省份", Province));
                }

                if (City != "-1")
                {
                    s += " and 地区=@地区";
                    paras[eids.Length + 3] = (new SqlParameter("地区", City));
                }

                if (Sales != "-1")
                {
                    // The name is "业务员" + eids.Length + "4", e.g. @业务员34 for three entries, so it
                    // does not clash with the @业务员{i} names of the OR group.
                    s += " and a.业务员=@业务员" + eids.Length + "4";
                    paras[eids.Length + 4] = (new SqlParameter("业务员" + eids.Length + "4", Sales));
                }

                if (!string.IsNullOrEmpty(ContactTime1) && ContactTime1 != "")
                {
                    s += " and 添加日期>=@添加日期1";
                    paras[eids.Length + 5] = (new SqlParameter("添加日期1", ContactTime1));
                }

                if (!string.IsNullOrEmpty(ContactTime2) && ContactTime2 != "")
                {
                    s += " and 添加日期<=@添加日期2";
                    paras[eids.Length + 6] = (new SqlParameter("添加日期2", ContactTime2));
                }

                if (ClientRate != "-1")
                {
                    s += " and 进度=@进度 ";
                    paras[eids.Length + 7] = (new SqlParameter("进度", ClientRate));
                }

                if (FeedbackType != "-1")
                {
                    s += " and 联系反馈类型=@联系反馈类型 ";
                    paras[eids.Length + 8] = (new SqlParameter("联系反馈类型", FeedbackType));
                }

                if (ContactType != "-1")
                {
                    s += " and 联系方式=@联系方式 ";
                    paras[eids.Length + 9] = (new SqlParameter("联系方式", ContactType));
                }

                // Both branches read rows the same way. The result is empty when nothing matches,
                // unlike GetClientContactByClientID.
                using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientContactByCondition + s + OrderBy, paras))
                {
                    while (sdr.Read())
                    {
                        ClientContactInfo contactsinfo = new ClientContactInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetInt32(2), sdr.GetInt32(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetDateTime(7), sdr.GetInt32(8), sdr.GetInt32(9), sdr.GetDateTime(10), sdr.GetDateTime(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetInt32(14));
                        contactInfo.Add(contactsinfo);
                    }
                }
            }
            #endregion

            return contactInfo;
        }
        #endregion

        #region 新增联系记录
        /// <summary>
        /// 新增联系记录
        /// </summary>
        /// <param name="ClientContactinfo">ClientContactInfo实体</param>
        public void ClientContactAdd(ClientContactInfo ClientContactinfo)
        {
            // Each property is bound to the placeholder of the same name in SQL_ADD_ClientContact.
            // The entity's ID is not used.
            SqlParameter[] paras = new SqlParameter[14]{
                new SqlParameter("cid",ClientContactinfo.CID),
                new SqlParameter("客户ID",ClientContactinfo.客户ID),
                new SqlParameter("联系反馈类型",ClientContactinfo.联系反馈类型),
                new SqlParameter("主题",ClientContactinfo.主题),
                new SqlParameter("内容描述",ClientContactinfo.内容描述),
                new SqlParameter("需求意向",ClientContactinfo.需求意向),
                new SqlParameter("添加日期",ClientContactinfo.添加日期),
                new SqlParameter("重要程度",ClientContactinfo.重要程度),
                new SqlParameter("是否完成",ClientContactinfo.是否完成),
                new SqlParameter("完成日期",ClientContactinfo.完成日期),
                new SqlParameter("创建日期",ClientContactinfo.创建日期),
                new SqlParameter("业务员",ClientContactinfo.业务员),
                new SqlParameter("联系方式",ClientContactinfo.联系方式),
                new SqlParameter("进度",ClientContactinfo.进度)
            };

            // No return value: the row count and any generated id are discarded.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientContact, paras);
        }
        #endregion

        #region 编辑联系记录
        /// <summary>
        /// 编辑联系记录
        /// </summary>
        /// <param name="ClientContactinfo">ClientContactInfo实体</param>
        public void ClientContactEdit(ClientContactInfo ClientContactinfo)
        {
            // Fifteen parameters: the fourteen data columns plus id for the WHERE clause. If ID
            // matches no row, nothing is updated and no error is raised.
            SqlParameter[] paras = new SqlParameter[15]{
                new SqlParameter("cid",ClientContactinfo.CID),
                new SqlParameter("客户ID",ClientContactinfo.客户ID),
                new SqlParameter("联系反馈类型",ClientContactinfo.联系反馈类型),
                new SqlParameter("主题",ClientContactinfo.主题),
                new SqlParameter("内容描述",ClientContactinfo.内容描述),
                new SqlParameter("需求意向",ClientContactinfo.需求意向),
                new SqlParameter("添加日期",ClientContactinfo.添加日期),
                new SqlParameter("重要程度",ClientContactinfo.重要程度),
                new SqlParameter("是否完成",ClientContactinfo.是否完成),
                new SqlParameter("完成日期",ClientContactinfo.完成日期),
                new SqlParameter("创建日期",ClientContactinfo.创建日期),
                new SqlParameter("业务员",ClientContactinfo.业务员),
                new SqlParameter("id",ClientContactinfo.ID),
                new SqlParameter("联系方式",ClientContactinfo.联系方式),
                new SqlParameter("进度",ClientContactinfo.进度)
            };

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_EDIT_ClientContact, paras);
        }
        #endregion

        #region 根据ID删除联系记录
        /// <summary>
        /// 根据ID删除联系记录
        /// </summary>
        /// <param name="id">ID</param>
        public void ClientContactDeleteByID(string id)
        {
            SqlParameter para = new SqlParameter("id", id);
            // Removes at most the one row with that id, in any company.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientContactByID, para);
        }
        #endregion

        #region 根据cid删除联系记录
        /// <summary>
        /// 根据cid删除联系记录
        /// </summary>
        /// <param name="cid">cid</param>
        public void ClientContactDeleteByCID(string cid)
        {
            SqlParameter para = new SqlParameter("cid", cid);
            // Removes every contact record of the company in one statement.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientContactByCID, para);
        }
        #endregion
    }
}
