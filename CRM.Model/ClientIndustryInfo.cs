/*
 * Holds one serializable record of int ID, int CID, string 客户行业 and int 序号, filled through the
 * properties or through the four-argument constructor, whose parameters follow the field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientIndustryInfo
    /// </summary>
    [Serializable]
    public class ClientIndustryInfo
    {
	
        private int id;
        private int cid;
        /// <summary>
        /// 客户行业 is stored as given; the string may be null or empty, since neither the constructor
        /// nor the setter checks it.
        /// </summary>
        private string _客户行业;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientIndustryInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientIndustryInfo(
			int id,
			int cid,
			string 客户行业,
			int 序号
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._客户行业=客户行业;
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
    
		public string 客户行业
        {
            get { return _客户行业; }
            set { _客户行业 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
