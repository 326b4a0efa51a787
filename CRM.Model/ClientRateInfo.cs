/*
 * Holds one serializable record of int ID, int CID, two strings 进度名称 and 进度描述, and int 序号, filled
 * through the properties or by the five-argument constructor.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientRateInfo
    /// </summary>
    [Serializable]
    public class ClientRateInfo
    {
	
        private int id;
        private int cid;
        private string _进度名称;
        private string _进度描述;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientRateInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientRateInfo(
			int id,
			int cid,
			string 进度名称,
			string 进度描述,
			int 序号
			)
        {
			  // Arguments arrive in the same order as the fields; because 进度名称 and 进度描述 are both
			  // strings, swapping them in a positional call compiles without error and stores each
			  // in the other's field.
			  this.id=id;
			  this.cid=cid;
			  this._进度名称=进度名称;
			  this._进度描述=进度描述;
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
    
		public string 进度名称
        {
            get { return _进度名称; }
            set { _进度名称 = value; }
        }
    
		public string 进度描述
        {
            get { return _进度描述; }
            set { _进度描述 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
