/*
 * Reads and writes reminder rows in 客户提醒表 through SqlHelper with parameterised SQL built from
 * constant fragments. Every read appends and-clauses to a where 1=1 base, ends with the order-by
 * fragment so the latest 提醒日期 comes first, and copies each row by column position into a
 * ClientRemindInfo. The by-customer and by-condition queries add a placeholder entry when nothing
 * matches, while the lookup by id returns an empty list. The condition search joins the customer
 * table and grows its SQL text and a parameter array in step, one optional filter at a time.
 * Writes are single insert, update or delete statements with no return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using CRM.IDAL;
using CRM.DBUtility;
using CRM.Model;
namespace CRM.SQLServer
{
   public class ClientRemind:IClientRemind
    {
        #region SQL语句
        //查询
        const string SQL_SELECT_ClientRemind = "select * from 客户提醒表 where 1=1 ";
        /// <summary>
        /// Each fragment begins with and because it follows the base select's where 1=1.
        /// </summary>
        const string SQL_SELECT_ClientRemindByCID = " and cid=@cid";
        const string SQL_SELECT_ClientRemindByClientID = " and 客户ID=@客户ID";
        const string SQL_SELECT_ClientRemindByID = " and id=@id";
        /// <summary>
        /// Selecting only a.* keeps the row shape the same as the plain selects, so the same
        /// positional reads apply, while the join on a.客户ID=b.id lets the filters test fields of
        /// 客户基本信息表.
        /// </summary>
        const string SQL_SELECT_ClientRemindByCondition = "select a.* from 客户提醒表 a,客户基本信息表 b where a.客户ID=b.id and a.cid=@cid ";
        /// <summary>
        /// Must be appended last, after every and-clause.
        /// </summary>
        const string OrderBy = " order by 提醒日期 desc";
        //添加
        const string SQL_ADD_ClientRemind = "insert into 客户提醒表(cid,客户ID,提醒内容,提醒日期,是否完成,完成日期,创建日期,业务员) values(@cid,@客户ID,@提醒内容,@提醒日期,@是否完成,@完成日期,@创建日期,@业务员)";
        //修改
        const string SQL_EDIT_ClientRemind = "update 客户提醒表 set 提醒内容=@提醒内容,提醒日期=@提醒日期,是否完成=@是否完成,完成日期=@完成日期 where id=@id";
        //删除
        const string SQL_DELETE_ClientRemindByID = "delete from 客户提醒表 where id=@id";
        /// <summary>
        /// Removes every reminder for the given cid at once, not a single row.
        /// </summary>
        const string SQL_DELETE_ClientRemindByCID = "delete from 客户提醒表 where cid=@cid";
        #endregion
        #region 查询
        /// <summary>
        /// 根据客户ID查询客户提醒信息
        /// </summary>
        /// <returns>返回该客户提醒的列表</returns>
        public IList<ClientRemindInfo> GetClientRemindByClientID(string cid, string clientID)
        {
            // Parameters are bound by name, so SqlClient maps cid and 客户ID to @cid and @客户ID in
            // the appended fragments.
            SqlParameter[] sp = {
                                    new SqlParameter("cid",cid),
                                   new SqlParameter("客户ID",clientID)
                               };
            IList<ClientRemindInfo> clientremindinfolist = new List<ClientRemindInfo>();
            // The SQL is base + cid clause + 客户ID clause + order-by; both filters always apply, so
            // the result is one customer's reminders within one cid.
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRemind + SQL_SELECT_ClientRemindByCID + SQL_SELECT_ClientRemindByClientID + OrderBy, sp))
            {
                while (DR.Read())
                {
                    // Nine columns are read by position as int, int, int, string, datetime, int,
                    // datetime, datetime, int; the table's column order must match the
                    // constructor's, and a NULL in any column makes the typed getter throw.
                    ClientRemindInfo clientremindinfo = new ClientRemindInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                        DR.GetInt32(2),
                        DR.GetString(3),
                        DR.GetDateTime(4),
                        DR.GetInt32(5),
                        DR.GetDateTime(6),
                        DR.GetDateTime(7),
                        DR.GetInt32(8)
                       );
                    clientremindinfolist.Add(clientremindinfo);
                }
            }
            // When nothing matched, one placeholder is added with every id field set to -1, a
            // prompt text and the current time in each date, so the caller always gets at least
            // one entry and can recognise it by its -1 values.
            if (clientremindinfolist.Count < 1)
            {
                ClientRemindInfo clientremindinfo = new ClientRemindInfo(-1, -1, -1,
                      "无数据，请添加",
                      System.DateTime.Now,
                      -1,
                      System.DateTime.Now,
                      System.DateTime.Now,
                      -1
                      );
                clientremindinfolist.Add(clientremindinfo);
            }
            return clientremindinfolist;
        }

        /// <summary>
        /// 根据ID查询客户提醒信息
        /// </summary>
        /// <returns>返回客户提醒的列表</returns>
        public IList<ClientRemindInfo> GetClientRemindByID(string id)
        {
            SqlParameter[] sp = {
                                    new SqlParameter("id",id)
                               };
            IList<ClientRemindInfo> clientremindinfolist = new List<ClientRemindInfo>();
            // Unlike the by-customer query, no placeholder is added here, so an unmatched id
            // yields an empty list.
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRemind + SQL_SELECT_ClientRemindByID + OrderBy, sp))
            {
                while (DR.Read())
                {
                    ClientRemindInfo clientremindinfo = new ClientRemindInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                        DR.GetInt32(2),
                        DR.GetString(3),
                        DR.GetDateTime(4),
                        DR.GetInt32(5),
                        DR.GetDateTime(6),
                        DR.GetDateTime(7),
                        DR.GetInt32(8)
                       );
                    clientremindinfolist.Add(clientremindinfo);
                }
            }
            return clientremindinfolist;
        }

        /// <summary>
        /// 根据条件查询客户提醒信息
        /// </summary>
        /// <returns>返回符合条件的客户提醒的列表</returns> 
        public IList<ClientRemindInfo> GetClientRemindByCondition(string cid, string[] eids, string RemindTime1, string RemindTime2, string ClientName, string Province, string City, string Sales)
        {
            // Collects the extra where-clauses; it goes after the joined base query and before the
            // order-by.
            string SQL_SELECT_ClientRemindByEids = "";
            IList<ClientRemindInfo> clientremindinfolist = new List<ClientRemindInfo>();
            // eids must hold at least one entry, since both branches read eids[0]. One salesperson
            // uses a single equality test; more than one builds an or-group.
            if (eids.Length == 1)
            {
                SQL_SELECT_ClientRemindByEids = " and a.业务员=@业务员";
                // Each filter owns a fixed slot: 0 salesperson, 1 cid, 2 name, 3 province, 4
                // region, 5 extra salesperson, 6 and 7 the date bounds. The SQL fragment and its
                // slot are set in the same if-block, so every placeholder added to the text gets
                // its parameter.
                SqlParameter[] sp = new SqlParameter[11];
                sp[0] = new SqlParameter("业务员", eids[0]);
                sp[1] = new SqlParameter("cid", cid);
                
                //客户名称
                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 客户名称 like @客户名称 ";
                    // The value is wrapped in % on both sides, so a name of 华 becomes %华% and
                    // matches it anywhere in 客户名称.
                    sp[2] = new SqlParameter("客户名称", "%" + ClientName + "%");
                }
                //省份
                if (Province != "-1")
                {
                    // -1 means no choice; any other value, an empty string included, adds the
                    // filter. The same rule holds for region and the extra salesperson.
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 省份=@省份 ";
                    sp[3] = new SqlParameter("省份", Province);
                }
                //地区
                if (City != "-1")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 地区=@地区" ;
                    sp[4] = new SqlParameter("地区", City);
                }
                //业务员
                if (Sales != "-1")
                {
                    // The extra salesperson test uses its own name, 业务员5, so it cannot clash with
                    // @业务员; both tests must hold, so the row's 业务员 has to equal both eids[0] and
                    // Sales.
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and a.业务员=@业务员5";
                    sp[5] = new SqlParameter("业务员5", Sales);
                }
                //时间范围
                if (!string.IsNullOrEmpty(RemindTime1) && RemindTime1 != "")
                {
                    // The date bounds are passed as the given strings and compared with 提醒日期
                    // inclusively; either bound may be left out for an open range.
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                                " and 提醒日期>=@提醒日期1";
                    sp[6] = new SqlParameter("提醒日期1", RemindTime1);
                }
                if (!string.IsNullOrEmpty(RemindTime2) && RemindTime2 != "")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 提醒日期<=@提醒日期2";
                    sp[7] = new SqlParameter("提醒日期2", RemindTime2);
                }

                using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr,
                    CommandType.Text,
                    SQL_SELECT_ClientRemindByCondition + SQL_SELECT_ClientRemindByEids + OrderBy, sp))
                {
                    while (DR.Read())
                    {
                        ClientRemindInfo clientremindinfo = new ClientRemindInfo(
                            DR.GetInt32(0),
                            DR.GetInt32(1),
                            DR.GetInt32(2),
                            DR.GetString(3),
                            DR.GetDateTime(4),
                            DR.GetInt32(5),
                            DR.GetDateTime(6),
                            DR.GetDateTime(7),
                            DR.GetInt32(8)
                           );
                        clientremindinfolist.Add(clientremindinfo);
                    }
                }
            }
            else
            {
                
                // Here the array is sized eids.Length + 10: slots 0 to Length-1 hold the
                // salespeople, slot Length holds cid, and Length+1 to Length+6 hold the same
                // optional filters as above in the same order.
                SqlParameter[] sp = new SqlParameter[eids.Length + 10];
                SQL_SELECT_ClientRemindByEids = " and (a.业务员=@业务员";
                sp[0] = new SqlParameter("业务员", eids[0]);
                // Middle entries get names 业务员1 up to one below the last index, the first keeps
                // 业务员 and the last is named by the count. For three entries the clause reads
                // (a.业务员=@业务员 or a.业务员=@业务员1 or a.业务员=@业务员3) with sp[0], sp[1], sp[2] holding the
                // three values.
                for (int i = 1; i < eids.Length - 1; i++)
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids + " or a.业务员=@业务员" + i;
                    sp[i] = new SqlParameter("业务员" + i, eids[i]);
                }
                // The closing parenthesis ends the or-group so the and-filters that follow apply
                // to all of it. With two entries the loop is skipped and the names are 业务员 and
                // 业务员2.
                SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids + " or a.业务员=@业务员" + eids.Length + ")";
                sp[eids.Length - 1] = new SqlParameter("业务员" + eids.Length, eids[eids.Length - 1]);
                sp[(eids.Length)] = new SqlParameter("cid", cid);
                //客户名称
                if (!string.IsNullOrEmpty(ClientName) && ClientName != "")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 客户名称 like @客户名称 ";
                    sp[(eids.Length + 1)] = new SqlParameter("客户名称", "%" + ClientName + "%");
                }
                //省份
                if (Province != "-1")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 省份=@省份 ";
                    sp[(eids.Length + 2)] = new SqlParameter("省份", Province);
                }
                //地区
                if (City != "-1")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 地区=@地区";
                    sp[(eids.Length + 3)] = new SqlParameter("地区", City);
                }
                //业务员
                if (Sales != "-1")
                {
                    // String concatenation runs left to right, so the name is the count followed
                    // by 4, for example 业务员34 for three entries; the SQL text and the parameter
                    // are built the same way, so they match.
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and a.业务员=@业务员" + eids.Length+4;
                    sp[(eids.Length + 4)] = new SqlParameter("业务员" + eids.Length+4, Sales);
                }
                //时间范围
                if (!string.IsNullOrEmpty(RemindTime1) && RemindTime1 != "")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                                " and 提醒日期>=@提醒日期1";
                    sp[(eids.Length + 5)] = new SqlParameter("提醒日期1", RemindTime1);
                }
                if (!string.IsNullOrEmpty(RemindTime2) && RemindTime2 != "")
                {
                    SQL_SELECT_ClientRemindByEids = SQL_SELECT_ClientRemindByEids +
                        " and 提醒日期<=@提醒日期2";
                    sp[(eids.Length + 6)] = new SqlParameter("提醒日期2", RemindTime2);
                }
                using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr,
                    CommandType.Text,
                    SQL_SELECT_ClientRemindByCondition + SQL_SELECT_ClientRemindByEids + OrderBy, sp))
                {
                    while (DR.Read())
                    {
                        ClientRemindInfo clientremindinfo = new ClientRemindInfo(
                            DR.GetInt32(0),
                            DR.GetInt32(1),
                            DR.GetInt32(2),
                            DR.GetString(3),
                            DR.GetDateTime(4),
                            DR.GetInt32(5),
                            DR.GetDateTime(6),
                            DR.GetDateTime(7),
                            DR.GetInt32(8)
                           );
                        clientremindinfolist.Add(clientremindinfo);
                    }
                }
            }
            
            // The placeholder is added after both branches, so it applies whichever way the
            // salesperson clause was built.
            if (clientremindinfolist.Count < 1)
            {
                ClientRemindInfo clientremindinfo = new ClientRemindInfo(-1, -1, -1,
                      "无数据，请添加",
                      System.DateTime.Now,
                      -1,
                      System.DateTime.Now,
                      System.DateTime.Now,
                      -1
                      );
                clientremindinfolist.Add(clientremindinfo);
            }
            return clientremindinfolist;
        }
        #endregion
        #region 添加
        /// <summary>
        /// 添加客户提醒信息
        /// </summary>
        /// <param name="ClientRemindinfo">实体类</param>
        public void ClientRemindAdd(ClientRemindInfo ClientRemindinfo)
        {
            // Every column but id comes from the model, 创建日期 included, so the caller sets the
            // creation time.
            SqlParameter[] sp = {
                                   new SqlParameter("cid",ClientRemindinfo.CID),
                                   new SqlParameter("客户ID",ClientRemindinfo.客户ID),
                                   new SqlParameter("提醒内容",ClientRemindinfo.提醒内容),
                                   new SqlParameter("提醒日期",ClientRemindinfo.提醒日期),
                                   new SqlParameter("是否完成",ClientRemindinfo.是否完成),
                                   new SqlParameter("完成日期",ClientRemindinfo.完成日期),
                                   new SqlParameter("创建日期",ClientRemindinfo.创建日期),
                                   new SqlParameter("业务员",ClientRemindinfo.业务员),
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientRemind, sp);
        }
        #endregion

        #region 修改
        /// <summary>
        /// 编辑客户提醒信息
        /// </summary>
        /// <param name="ClientRemindinfo">实体类</param>
        public void ClientRemindEdit(ClientRemindInfo ClientRemindinfo)
        {
            // Only content, date, completion flag and completion date change; cid, 客户ID, 创建日期 and
            // 业务员 keep their stored values, and the row is chosen by the model's ID.
            SqlParameter[] sp = {
                                   new SqlParameter("提醒内容",ClientRemindinfo.提醒内容),
                                   new SqlParameter("提醒日期",ClientRemindinfo.提醒日期),
                                   new SqlParameter("是否完成",ClientRemindinfo.是否完成),
                                   new SqlParameter("完成日期",ClientRemindinfo.完成日期),
                                   new SqlParameter("id",ClientRemindinfo.ID),
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_EDIT_ClientRemind, sp);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 根据ID删除客户提醒
        /// </summary>
        /// <param name="id">提醒ID</param>
        public void ClientRemindDeleteByID(string id)
        {
            SqlParameter sp = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientRemindByID, sp);
        }

        /// <summary>
        /// 根据CID删除客户提醒
        /// </summary>
        /// <param name="cid">CID</param>
        public void ClientRemindDeleteByCID(string cid)
        {
            SqlParameter sp = new SqlParameter("cid", cid);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientRemindByCID, sp);
        }
        #endregion
    }
}
