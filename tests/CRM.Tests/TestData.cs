/*
 * Builds test fixtures for the CRM business layer. Factory methods fill model objects with fixed
 * placeholder values, and the caller supplies the company id and the ids a test depends on. NewCid
 * gives each test its own company id, so rows from different tests stay apart in the shared
 * database. Sql runs raw statements on the configured connection. CheckCrud drives an add, read,
 * update, read, delete round trip through delegates that each test passes in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using CRM.DBUtility;
using CRM.Model;
using Xunit;

// 各测试共用一个数据库，GetIDENTITY 等读取整张表，故依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.Tests
{
    /// <summary>
    /// 测试数据：每个测试用自己的公司 cid
    /// </summary>
    static class TestData
    {
        /// <summary>
        /// The counter starts at 1000, so the first id handed out is 1001.
        /// </summary>
        static int lastCid = 1000;

        public static int NewCid()
        {
            // Interlocked makes the increment atomic, so concurrent callers still get distinct
            // ids.
            return Interlocked.Increment(ref lastCid);
        }

        public static void Sql(string sql, params SqlParameter[] parameters)
        {
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, sql, parameters);
        }

        public static ClientBasicInfo Client(int cid, string name, int sales, int province = 1, int city = 1, int type = 1)
        {
            return new ClientBasicInfo(0, cid, name, "010-1", "010-2", "王" + name, "139", "北京路1号", "a@crm.example", sales, type, 1, 1, 1, "备注", "部门", "经理", province, city, DateTime.Now, 1);
        }

        /// <summary>
        /// 客户0、客户1、客户2 各属 sales 中的一个业务员（省份 1、2、2，地区 10、11、12），返回其 id
        /// </summary>
        public static int[] ThreeClients(int cid, string[] sales)
        {
            var bll = new CRM.BLL.ClientBasic();
            for (int i = 0; i < 3; i++)
                bll.ClientBasicAdd(Client(cid, "客户" + i, int.Parse(sales[i]), province: i == 0 ? 1 : 2, city: 10 + i));
            // Sorting by name ("客户0" < "客户1" < "客户2") makes index i match the client built in loop
            // pass i.
            return bll.GetClientBasicByEids(sales).OrderBy(x => x.客户名称).Select(x => x.ID).ToArray();
        }

        public static ClientContactInfo Contact(int cid, int clientId, int sales, DateTime added, int rate = 1, int feedback = 1, int contactType = 1)
        {
            return new ClientContactInfo(0, cid, clientId, feedback, "主题", "内容", "意向", added, 1, 0, added, added, sales, contactType, rate);
        }

        public static ClientRemindInfo Remind(int cid, int clientId, int sales, DateTime date)
        {
            return new ClientRemindInfo(0, cid, clientId, "回访", date, 0, date, date, sales);
        }

        public static EmployeesInfo Employee(int cid, string loginName, int department = 0, int rightGroup = 0)
        {
            return new EmployeesInfo(0, cid, loginName, "姓名" + loginName, "pw", department, 1, "139", "010", rightGroup, 1, "备注", 0);
        }

        /// <summary>
        /// 添加后按公司读回，修改后按 id 读回，删除；show 列出要比较的各列
        /// </summary>
        public static void CheckCrud<T>(T item, Action<T> add, Func<IList<T>> byOwner, Func<string, IList<T>> byId,
            Action<T> update, Action<string> delete, Func<T, int> idOf, Func<T, string> show, Action<T> change)
        {
            add(item);
            // Assert.Single fails unless the owner has exactly one row, which is why each test
            // uses its own cid.
            T saved = Assert.Single(byOwner());
            Assert.Equal(show(item), show(saved));
            // The id comes from the row read back, not from item.
            string id = idOf(saved).ToString();
            change(saved);
            // The expected text is captured before update runs, so it reflects only what change
            // did.
            string changed = show(saved);
            update(saved);
            Assert.Equal(changed, show(Assert.Single(byId(id))));
            delete(id);
            // After delete, reading by the same id must return nothing.
            Assert.Empty(byId(id));
        }
    }
}
