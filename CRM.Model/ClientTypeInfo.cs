/*
 * Holds one serializable record of int ID, int CID, string 客户类型 and int 序号; the four-argument
 * constructor takes them in field order and the properties expose each one for reading and
 * writing.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientTypeInfo
    /// </summary>
    [Serializable]
    public class ClientTypeInfo
    {
	
        private int id;
        private int cid;
        private string _客户类型;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientTypeInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientTypeInfo(
			int id,
			int cid,
			string 客户类型,
			int 序号
			)
        {
			  // The copy is direct, with no validation, so 0 for id or cid and a null 客户类型 are
			  // accepted.
			  this.id=id;
			  this.cid=cid;
			  this._客户类型=客户类型;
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
    
		public string 客户类型
        {
            get { return _客户类型; }
            set { _客户类型 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
