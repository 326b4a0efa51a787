/*
 * Holds one serializable record of int ID, int CID, string 名称 and int 序号, filled through the
 * properties or by the four-argument constructor, whose parameters follow the field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ProvinceInfo
    /// </summary>
    [Serializable]
    public class ProvinceInfo
    {
	
        private int id;
        private int cid;
        private string _名称;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProvinceInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ProvinceInfo(
			int id,
			int cid,
			string 名称,
			int 序号
			)
        {
			  // Unlike CityInfo's constructor, this one takes cid second and puts 名称 right after
			  // it, so the two classes' constructors do not share one argument layout.
			  this.id=id;
			  this.cid=cid;
			  this._名称=名称;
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
    
		public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
