/*
 * Holds one serializable record of int ID, int CID, string 联系类型 and int 序号, settable through the
 * properties or all at once through the four-argument constructor, whose parameters follow the
 * field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientFeedbackTypeInfo
    /// </summary>
    [Serializable]
    public class ClientFeedbackTypeInfo
    {
	
        private int id;
        private int cid;
        private string _联系类型;
        /// <summary>
        /// 序号 is a plain int with no range check; an object built with the parameterless
        /// constructor has 0 here.
        /// </summary>
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientFeedbackTypeInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientFeedbackTypeInfo(
			int id,
			int cid,
			string 联系类型,
			int 序号
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._联系类型=联系类型;
			  this._序号=序号;
        }

    
		public int ID
        {
            get { return id; }
            set { id = value; }
        }
    
		public int CID
        {
            get { return cid; }
            set { cid = value; }
        }
    
		public string 联系类型
        {
            get { return _联系类型; }
            set { _联系类型 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
