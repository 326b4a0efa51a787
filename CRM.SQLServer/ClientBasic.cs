/*
 * Reads and writes rows of the 客户基本信息表 table for CRM.IDAL.IClientBasic, running every statement
 * through SqlHelper with the shared SqlHelper.connstr connection string. Every query starts from
 * the same "select * ... where 1=1" text, appends zero or more " and ..." filters, and ends with
 * the order-by suffix, so the fragments must be joined in that order. Each read method walks a
 * SqlDataReader and builds one Model.ClientBasicInfo per row, reading columns 0 to 20 by position.
 * The two salesperson-filtered reads add a placeholder entry when nothing matches. Update, add and
 * delete each send one parameterized statement and return nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CRM.DBUtility;
namespace CRM.SQLServer
{
    public class ClientBasic : CRM.IDAL.IClientBasic
    {
        #region SQL语句
        /// <summary>
        /// The 1=1 predicate lets every filter be appended with a leading " and ", whether or not
        /// another filter comes before it.
        /// </summary>
        private const string SQL_SELECT_ClientBasic = "select * from 客户基本信息表 where 1=1 ";
        /// <summary>
        /// Must be appended last, after all filters; it sorts results by 创建日期 with the newest
        /// first.
        /// </summary>
        private const string SQL_SELECT_ClientBasicOrderBy = " order by 创建日期 desc";
        private const string SQL_SELECT_ClientBasicById = " and id=@id";
        /// <summary>
        /// Sets the business columns of the one row chosen by id; cid and 创建日期 are not in the SET
        /// list, so an update leaves them as they were.
        /// </summary>
        private const string SQL_UPDATE_ClientBasic = "update 客户基本信息表 set 客户名称=@客户名称,客户电话=@客户电话,客户传真=@客户传真,主联系人=@主联系人,联系手机=@联系手机,详细地址=@详细地址,电子邮箱=@电子邮箱,业务员=@业务员,客户类型=@客户类型,客户阶段=@客户阶段,客户状态=@客户状态,客户级别=@客户级别,备注=@备注,部门=@部门,职务=@职务,省份=@省份,地区=@地区,行业=@行业 where id=@id";
        /// <summary>
        /// Supplies cid and the business columns only; id and 创建日期 are not listed, so their values
        /// are whatever the table itself assigns.
        /// </summary>
        private const string SQL_ADD_ClientBasic = "insert into 客户基本信息表(cid,客户名称,客户电话,客户传真,主联系人,联系手机,详细地址,电子邮箱,业务员,客户类型,客户阶段,客户状态,客户级别,备注,部门,职务,省份,地区,行业) values(@cid,@客户名称,@客户电话,@客户传真,@主联系人,@联系手机,@详细地址,@电子邮箱,@业务员,@客户类型,@客户阶段,@客户状态,@客户级别,@备注,@部门,@职务,@省份,@地区,@行业)";
        private const string SQL_DELETE_ClientBasicById = "delete from 客户基本信息表 where id=@id";
        #endregion
        #region  客户基本信息管理

        /// <summary>
        /// 获取客户基本信息
        /// </summary>
        /// <returns></returns>
        public IList<Model.ClientBasicInfo> GetClientBasic()
        {
            IList<Model.ClientBasicInfo> ilclientbasiclist = new List<Model.ClientBasicInfo>();
            // Passes null for the parameters because the query has no placeholders; the using
            // block disposes the reader once all rows are read or an exception leaves the block.
            using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + SQL_SELECT_ClientBasicOrderBy, null))
            {
                while (sqldrclientbasic.Read())
                {
                    // Columns are read by ordinal from select *, so the table's column order must
                    // match this constructor's order: two ints, seven strings, five ints, three
                    // strings, two ints, a DateTime and an int. A NULL in any of these columns
                    // makes its typed getter throw, and adding or reordering table columns shifts
                    // every ordinal.
                    Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                    ilclientbasiclist.Add(clientbasicinfo);
                }
            }
            // Returns an empty list when the table has no rows; unlike the salesperson queries, no
            // placeholder entry is added here.
            return ilclientbasiclist;
        }

        /// <summary>
        /// 根据ID获取客户基本信息
        /// </summary>
        /// <returns></returns>
        public IList<Model.ClientBasicInfo> GetClientBasicById(string id)
        {
            IList<Model.ClientBasicInfo> ilclientbasiclist = new List<Model.ClientBasicInfo>();
            // The result is still a list even though it filters by a single id, so callers take
            // the first entry; an id that matches nothing yields an empty list.
            SqlParameter param = new SqlParameter("id", id);
            // Fragments join as base + id filter + order-by, giving "select * from 客户基本信息表 where
            // 1=1  and id=@id order by 创建日期 desc".
            using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + SQL_SELECT_ClientBasicById + SQL_SELECT_ClientBasicOrderBy, param))
            {
                while (sqldrclientbasic.Read())
                {
                    Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                    ilclientbasiclist.Add(clientbasicinfo);
                }
            }
            return ilclientbasiclist;
        }

        /// <summary>
        /// 根据eids[]获取客户基本信息
        /// </summary>
        /// <param name="eids"></param>
        /// <returns></returns>
        public IList<Model.ClientBasicInfo> GetClientBasicByEids(string[] eids)
        {
            string sqlconditions = "";
            IList<Model.ClientBasicInfo> ilclientbasiclist = new List<Model.ClientBasicInfo>();
            // A single salesperson uses a plain equality, while several are joined with OR inside
            // parentheses. eids must hold at least one value, because both branches read eids[0].
            if (eids.Length == 1)
            {
                sqlconditions = " and 业务员=@业务员";
                SqlParameter param = new SqlParameter("业务员", eids[0]);
                using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + sqlconditions + SQL_SELECT_ClientBasicOrderBy, param))
                {
                    while (sqldrclientbasic.Read())
                    {
                        Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                        ilclientbasiclist.Add(clientbasicinfo);
                    }
                }
            }
            else
            {
                // One parameter per eid, so the array length equals the number of placeholders
                // built below.
                SqlParameter[] sqlparams = new SqlParameter[eids.Length];
                sqlconditions = " and (业务员=@业务员";
                sqlparams[0] = new SqlParameter("业务员", eids[0]);
                // The loop covers only the middle entries 1 to Length-2; the first and last
                // entries are handled outside it, so with two eids the loop body never runs.
                for (int i = 1; i < eids.Length - 1; i++)
                {
                    sqlconditions = sqlconditions + " or 业务员=@业务员" + i;
                    sqlparams[i] = new SqlParameter("业务员" + i, eids[i]);
                }
                // The last placeholder is numbered with eids.Length, not Length-1, and the
                // parameter below uses the same name, so text and parameters stay in step. For
                // eids {a, b, c} the condition is " and (业务员=@业务员 or 业务员=@业务员1 or 业务员=@业务员3)" with
                // parameters 业务员, 业务员1 and 业务员3.
                sqlconditions = sqlconditions + " or 业务员=@业务员" + eids.Length + ")";
                sqlparams[eids.Length - 1] = new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]);
                // The parenthesized OR group sits between the base query and the order-by, so a
                // row qualifies when its 业务员 equals any of the eids.
                using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + sqlconditions + SQL_SELECT_ClientBasicOrderBy, sqlparams))
                {
                    while (sqldrclientbasic.Read())
                    {
                        Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                        ilclientbasiclist.Add(clientbasicinfo);
                    }
                }
            }
            // When no rows match, one placeholder record is added whose numeric fields are -1,
            // whose text fields are "-1" apart from a prompt message in the name position, and
            // whose date is the current time. Callers therefore always receive at least one entry
            // and must recognise the -1 values to tell it apart from real data.
            if (ilclientbasiclist.Count < 1)
            {
                Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(-1, -1, "无客户，请添加", "-1", "-1", "-1", "-1", "-1", "-1", -1, -1, -1, -1, -1, "-1", "-1", "-1", -1, -1, DateTime.Now, -1); ilclientbasiclist.Add(clientbasicinfo);
            }
            return ilclientbasiclist;
        }

        /// <summary>
        /// 根据多种条件获取客户基本信息，根据用户的身份区。如果输入条件为-1则表示为无效条件。
        /// </summary>
        /// <param name="eids"></param>
        /// <param name="ClientName"></param>
        /// <param name="ClientContactPersonName"></param>
        /// <param name="Province"></param>
        /// <param name="City"></param>
        /// <param name="Sales"></param>
        /// <param name="ClientType"></param>
        /// <param name="ClientPhase"></param>
        /// <param name="ClientStatus"></param>
        /// <param name="ClientRank"></param>
        /// <param name="ClientIndustry"></param>
        /// <returns></returns>
        public IList<Model.ClientBasicInfo> GetClientBasicByConditions(string[] eids, string ClientName, string ClientContactPersonName, string Province, string City, string Sales, string ClientType, string ClientPhase, string ClientStatus, string ClientRank, string ClientIndustry)
        {
            string sqlconditions = "";
            IList<Model.ClientBasicInfo> ilclientbasiclist = new List<Model.ClientBasicInfo>();
            // True only for exactly one eid; an empty array falls to the else branch, which reads
            // eids[0], so the method needs at least one value.
            if (eids.Length > 0 && eids.Length < 2)
            {
                sqlconditions = " and 业务员=@业务员";
                // Each optional filter owns a fixed slot from 1 to 10 in this 11-entry array, and
                // a slot whose filter is skipped stays null. The parameter names, not the
                // positions, tie each value to its placeholder.
                SqlParameter[] param = new SqlParameter[11]; param[0] = new SqlParameter("业务员", eids[0]);
                // The name and contact filters are skipped when the input is null or empty,
                // whereas the other filters use the exact text "-1" as their no-condition marker.
                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    sqlconditions = sqlconditions + " and 客户名称 like @客户名称 ";
                    // Wrapping the input in % makes LIKE match it anywhere in the column; for
                    // example "abc" becomes "%abc%" and matches "xabcx".
                    param[1] = new SqlParameter("客户名称", "%" + ClientName + "%");
                }
                if (!string.IsNullOrEmpty(ClientContactPersonName) && ClientContactPersonName != "")
                {
                    sqlconditions = sqlconditions + " and 主联系人 like @主联系人 ";
                    param[2] = new SqlParameter("主联系人", "%" + ClientContactPersonName + "%");
                }
                // Only the literal string "-1" disables this and the following equality filters;
                // any other value, including an empty string, is compared exactly.
                if (Province != "-1")
                {
                    sqlconditions = sqlconditions + " and 省份=@省份 ";
                    param[3] = new SqlParameter("省份", Province);
                }
                if (City != "-1")
                {
                    sqlconditions = sqlconditions + " and 地区=@地区";
                    param[4] = new SqlParameter("地区", City);
                }
                if (Sales != "-1")
                {
                    // The Sales filter needs its own name 业务员5 because @业务员 is already bound to
                    // eids[0]. It is ANDed with the eid condition, so a row is returned only if
                    // its 业务员 equals both values.
                    sqlconditions = sqlconditions + " and 业务员=@业务员5";
                    param[5] = new SqlParameter("业务员5", Sales);
                }
                if (ClientType != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户类型=@客户类型";
                    param[6] = new SqlParameter("客户类型", ClientType);
                }
                if (ClientPhase != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户阶段=@客户阶段";
                    param[7] = new SqlParameter("客户阶段", ClientPhase);
                }
                if (ClientStatus != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户状态=@客户状态";
                    param[8] = new SqlParameter("客户状态", ClientStatus);
                }
                if (ClientRank != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户级别=@客户级别";
                    param[9] = new SqlParameter("客户级别", ClientRank);
                }
                if (ClientIndustry != "-1")
                {
                    sqlconditions = sqlconditions + " and 行业=@行业";
                    param[10] = new SqlParameter("行业", ClientIndustry);
                }

                // The final text is base + eid condition + whichever filters were chosen +
                // order-by, with all parts joined by AND.
                using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + sqlconditions + SQL_SELECT_ClientBasicOrderBy, param))
                {
                    while (sqldrclientbasic.Read())
                    {
                        Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                        ilclientbasiclist.Add(clientbasicinfo);
                    }
                }


            }
            else
            {
                // Slots 0 to Length-1 hold the eid parameters, and the ten optional filters follow
                // at Length to Length+9. For example, with three eids the array has 13 entries and
                // the 行业 filter lands at index 12.
                SqlParameter[] sqlparams = new SqlParameter[eids.Length + 10];
                // The parentheses keep the ORs of the eid group from binding with the ANDed
                // filters appended after it, so every chosen filter applies to all eids.
                sqlconditions = " and (业务员=@业务员";
                sqlparams[0] = new SqlParameter("业务员", eids[0]);
                // Builds the same OR group as GetClientBasicByEids, with the last eid's
                // placeholder named by eids.Length.
                for (int i = 1; i < eids.Length - 1; i++)
                {
                    sqlconditions = sqlconditions + " or 业务员=@业务员" + i;
                    sqlparams[i] = new SqlParameter("业务员" + i, eids[i]);
                }
                sqlconditions = sqlconditions + " or 业务员=@业务员" + eids.Length + ")";
                sqlparams[eids.Length - 1] = new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]);
                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    sqlconditions = sqlconditions + " and 客户名称 like @客户名称 ";
                    sqlparams[eids.Length] = new SqlParameter("客户名称", "%" + ClientName + "%");
                }
                if (!string.IsNullOrEmpty(ClientContactPersonName) && ClientContactPersonName != "")
                {
                    sqlconditions = sqlconditions + " and 主联系人 like @主联系人 ";
                    sqlparams[eids.Length + 1] = new SqlParameter("主联系人", "%" + ClientContactPersonName + "%");
                }
                if (Province != "-1")
                {
                    sqlconditions = sqlconditions + " and 省份=@省份 ";
                    sqlparams[eids.Length + 2] = new SqlParameter("省份", Province);
                }
                if (City != "-1")
                {
                    sqlconditions = sqlconditions + " and 地区=@地区";
                    sqlparams[eids.Length + 3] = new SqlParameter("地区", City);
                }
                if (Sales != "-1")
                {
                    // The name is built by string concatenation, not addition. With two eids,
                    // "@业务员" + 2 + 4 gives "@业务员24", and the parameter below is named "业务员24" the
                    // same way, so the text and the parameter match.
                    sqlconditions = sqlconditions + " and 业务员=@业务员" + eids.Length + 4;
                    sqlparams[eids.Length + 4] = new SqlParameter("业务员" + eids.Length + 4, Sales);
                }
                if (ClientType != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户类型=@客户类型";
                    sqlparams[eids.Length + 5] = new SqlParameter("客户类型", ClientType);
                }
                if (ClientPhase != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户阶段=@客户阶段";
                    sqlparams[eids.Length + 6] = new SqlParameter("客户阶段", ClientPhase);
                }
                if (ClientStatus != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户状态=@客户状态";
                    sqlparams[eids.Length + 7] = new SqlParameter("客户状态", ClientStatus);
                }
                if (ClientRank != "-1")
                {
                    sqlconditions = sqlconditions + " and 客户级别=@客户级别";
                    sqlparams[eids.Length + 8] = new SqlParameter("客户级别", ClientRank);
                }
                if (ClientIndustry != "-1")
                {
                    sqlconditions = sqlconditions + " and 行业=@行业";
                    sqlparams[eids.Length + 9] = new SqlParameter("行业", ClientIndustry);
                }
                using (SqlDataReader sqldrclientbasic = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientBasic + sqlconditions + SQL_SELECT_ClientBasicOrderBy, sqlparams))
                {
                    while (sqldrclientbasic.Read())
                    {
                        Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(sqldrclientbasic.GetInt32(0), sqldrclientbasic.GetInt32(1), sqldrclientbasic.GetString(2), sqldrclientbasic.GetString(3), sqldrclientbasic.GetString(4), sqldrclientbasic.GetString(5), sqldrclientbasic.GetString(6), sqldrclientbasic.GetString(7), sqldrclientbasic.GetString(8), sqldrclientbasic.GetInt32(9), sqldrclientbasic.GetInt32(10), sqldrclientbasic.GetInt32(11), sqldrclientbasic.GetInt32(12), sqldrclientbasic.GetInt32(13), sqldrclientbasic.GetString(14), sqldrclientbasic.GetString(15), sqldrclientbasic.GetString(16), sqldrclientbasic.GetInt32(17), sqldrclientbasic.GetInt32(18), sqldrclientbasic.GetDateTime(19), sqldrclientbasic.GetInt32(20));
                        ilclientbasiclist.Add(clientbasicinfo);
                    }
                }

            }
            // Same placeholder rule as GetClientBasicByEids: an empty result becomes a single
            // entry of -1 values with a prompt as the name.
            if (ilclientbasiclist.Count < 1)
            {
                Model.ClientBasicInfo clientbasicinfo = new Model.ClientBasicInfo(-1, -1, "无客户，请添加", "-1", "-1", "-1", "-1", "-1", "-1", -1, -1, -1, -1, -1, "-1", "-1", "-1", -1, -1, DateTime.Now, -1); ilclientbasiclist.Add(clientbasicinfo);
            }
            return ilclientbasiclist;
        }

        /// <summary>
        /// 根据ID修改一条客户基本信息
        /// </summary>
        /// <param name="clientbasicinfo"></param>
        public void ClientBasicUpdateById(Model.ClientBasicInfo clientbasicinfo)
        {
            // Parameters are matched to the SQL placeholders by name, so their slot order need not
            // follow the column order in SQL_UPDATE_ClientBasic.
            SqlParameter[] param = new SqlParameter[20];
            param[0] = new SqlParameter("客户名称", clientbasicinfo.客户名称);
            param[1] = new SqlParameter("客户电话", clientbasicinfo.客户电话);
            param[2] = new SqlParameter("客户传真", clientbasicinfo.客户传真);
            param[3] = new SqlParameter("主联系人", clientbasicinfo.主联系人);
            param[4] = new SqlParameter("联系手机", clientbasicinfo.联系手机);
            param[5] = new SqlParameter("详细地址", clientbasicinfo.详细地址);
            param[6] = new SqlParameter("电子邮箱", clientbasicinfo.电子邮箱);
            param[7] = new SqlParameter("业务员", clientbasicinfo.业务员);
            param[8] = new SqlParameter("客户类型", clientbasicinfo.客户类型);
            param[9] = new SqlParameter("客户阶段", clientbasicinfo.客户阶段);
            param[11] = new SqlParameter("客户状态", clientbasicinfo.客户状态);
            param[12] = new SqlParameter("客户级别", clientbasicinfo.客户级别);
            param[13] = new SqlParameter("备注", clientbasicinfo.备注);
            // The id parameter is the only one used in the WHERE clause and picks the single row
            // to change; the method returns nothing, not even the affected-row count.
            param[14] = new SqlParameter("id", clientbasicinfo.ID);
            param[15] = new SqlParameter("部门", clientbasicinfo.部门);
            param[16] = new SqlParameter("职务", clientbasicinfo.职务);
            param[17] = new SqlParameter("省份", clientbasicinfo.省份);
            param[18] = new SqlParameter("地区", clientbasicinfo.地区);
            param[19] = new SqlParameter("行业", clientbasicinfo.行业);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientBasic, param);
        }

        /// <summary>
        /// 添加一条客户基本信息
        /// </summary>
        /// <param name="clientbasicinfo"></param>
        public void ClientBasicAdd(Model.ClientBasicInfo clientbasicinfo)
        {
            // Filled the same way as in ClientBasicUpdateById, but carries cid instead of id
            // because the insert names cid and has no WHERE clause.
            SqlParameter[] param = new SqlParameter[20];
            param[0] = new SqlParameter("客户名称", clientbasicinfo.客户名称);
            param[1] = new SqlParameter("客户电话", clientbasicinfo.客户电话);
            param[2] = new SqlParameter("客户传真", clientbasicinfo.客户传真);
            param[3] = new SqlParameter("主联系人", clientbasicinfo.主联系人);
            param[4] = new SqlParameter("联系手机", clientbasicinfo.联系手机);
            param[5] = new SqlParameter("详细地址", clientbasicinfo.详细地址);
            param[6] = new SqlParameter("电子邮箱", clientbasicinfo.电子邮箱);
            param[7] = new SqlParameter("业务员", clientbasicinfo.业务员);
            param[8] = new SqlParameter("客户类型", clientbasicinfo.客户类型);
            param[9] = new SqlParameter("客户阶段", clientbasicinfo.客户阶段);
            param[11] = new SqlParameter("客户状态", clientbasicinfo.客户状态);
            param[12] = new SqlParameter("客户级别", clientbasicinfo.客户级别);
            param[13] = new SqlParameter("备注", clientbasicinfo.备注);
            param[14] = new SqlParameter("部门", clientbasicinfo.部门);
            param[15] = new SqlParameter("职务", clientbasicinfo.职务);
            param[16] = new SqlParameter("省份", clientbasicinfo.省份);
            param[17] = new SqlParameter("地区", clientbasicinfo.地区);
            // cid is written only on insert; the update statement never changes it.
            param[18] = new SqlParameter("cid", clientbasicinfo.CID);
            param[19] = new SqlParameter("行业", clientbasicinfo.行业);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientBasic, param);
        }

        /// <summary>
        /// 跟据ID删除一条客户信息
        /// </summary>
        /// <param name="id"></param>
        public void ClientBasicDeleteById(string id)
        {
            // Deletes by id; the method returns nothing, so callers cannot tell whether a row was
            // removed.
            SqlParameter param = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientBasicById, param);
        }
        #endregion
    }
}
