/*
 * Contract for follow-up reminders: reads by record id, by cid and client, or by cid with eids, a
 * reminder date range and place and sales filters. Writes add or edit one reminder, and delete
 * either one reminder or every reminder of a cid.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户回访提醒信息操作接口
    /// </summary>
    public interface IClientRemind
    {
        IList<ClientRemindInfo> GetClientRemindByClientID(string cid, string clientID);
        IList<ClientRemindInfo> GetClientRemindByID(string id);
        IList<ClientRemindInfo> GetClientRemindByCondition(string cid, string[] eids, string RemindTime1, string RemindTime2, string ClientName, string Province, string City, string Sales);
        void ClientRemindAdd(ClientRemindInfo ClientRemindinfo);
        void ClientRemindEdit(ClientRemindInfo ClientRemindinfo);
        void ClientRemindDeleteByID(string id);
        void ClientRemindDeleteByCID(string cid);
    }
}
