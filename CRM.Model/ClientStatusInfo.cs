/*
 * Holds one serializable record of int ID, int CID, string 客户状态 and int 序号, settable field by
 * field through the properties or together through the four-argument constructor in field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientStatusInfo
    /// </summary>
    [Serializable]
    public class ClientStatusInfo
    {
	
        private int id;
        private int cid;
        private string _客户状态;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientStatusInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientStatusInfo(
			int id,
			int cid,
			string 客户状态,
			int 序号
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._客户状态=客户状态;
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
    
		/// <summary>
		/// Like every property in the class, this one only reads or writes its field, so a null or
		/// empty 客户状态 is stored unchanged.
		/// </summary>
		public string 客户状态
        {
            get { return _客户状态; }
            set { _客户状态 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
