/*
 * Checks that a client type added through the business layer for company 901 comes back by that
 * company id with its name unchanged.
 */
using System.Linq;
using CRM.Model;
using Xunit;

namespace CRM.Tests
{
    public class DataTests
    {
        [Fact]
        public void ClientType_round_trip()
        {
            var bll = new CRM.BLL.ClientType();
            bll.ClientTypeAdd(new ClientTypeInfo(0, 901, "代理商", 1));
            var row = bll.GetClientTypeByCid("901").Single();
            Assert.Equal("代理商", row.客户类型);
        }
    }
}
