/*
 * Contract for feedback-type entries: read one by id or all for a cid, and update, add or delete
 * by id; both reads return lists.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户反馈类型信息操作接口
    /// </summary>
    public interface IClientFeedbackType
    {
        IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeById(string id);
        IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeByCid(string cid);
        void ClientFeedbackTypeUpdateById(ClientFeedbackTypeInfo clientFeedbackTypeinfo);
        void ClientFeedbackTypeAdd(ClientFeedbackTypeInfo clientFeedbackTypeinfo);
        void ClientFeedbackTypeDeleteById(string id);
    }
}
