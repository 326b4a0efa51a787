/*
 * Holds one serializable record of int ID, int 省份, string 名称 and int 序号, set through the
 * properties or all at once by the four-argument constructor; unlike most classes here it has no
 * CID.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类CityInfo
    /// </summary>
    [Serializable]
    public class CityInfo
    {
	
        private int id;
        private int _省份;
        private string _名称;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CityInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public CityInfo(
			int id,
			string 名称,
			int 省份,
			int 序号
			)
        {
			  // Parameters come as id, 名称, 省份, 序号, which is not the field order, so new
			  // CityInfo(1, "a", 2, 3) stores 2 in 省份 and 3 in 序号.
			  this.id=id;
			  this._省份=省份;
			  this._名称=名称;
			  this._序号=序号;
        }

    
		public int ID
        {
            get { return id; }
            set { id = value; }
        }
    
		public int 省份
        {
            get { return _省份; }
            set { _省份 = value; }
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
