/*
 * Holds one serializable record of int ID, int CID, string 客户阶段 and int 序号; the four-argument
 * constructor copies its arguments in field order, and the properties read or write the same
 * fields directly.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientPhaseInfo
    /// </summary>
    [Serializable]
    public class ClientPhaseInfo
    {
	
        private int id;
        private int cid;
        private string _客户阶段;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientPhaseInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientPhaseInfo(
			int id,
			int cid,
			string 客户阶段,
			int 序号
			)
        {
			  // Nothing here is checked, and a parameterless instance leaves ID, CID and 序号 at 0
			  // and 客户阶段 null.
			  this.id=id;
			  this.cid=cid;
			  this._客户阶段=客户阶段;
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
    
		public string 客户阶段
        {
            get { return _客户阶段; }
            set { _客户阶段 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
