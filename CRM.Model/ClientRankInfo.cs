/*
 * Holds one serializable record of int ID, int CID, string 客户级别 and int 序号, created empty and
 * filled through the properties, or filled at once by the four-argument constructor in field
 * order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientRankInfo
    /// </summary>
    [Serializable]
    public class ClientRankInfo
    {
	
        private int id;
        private int cid;
        private string _客户级别;
        /// <summary>
        /// 序号 is an int with no range rule, so negative values, or the same value on several
        /// instances, are stored as given.
        /// </summary>
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientRankInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientRankInfo(
			int id,
			int cid,
			string 客户级别,
			int 序号
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._客户级别=客户级别;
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
    
		public string 客户级别
        {
            get { return _客户级别; }
            set { _客户级别 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
