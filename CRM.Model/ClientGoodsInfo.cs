/*
 * Holds one serializable record of ID, CID, a string 商品名称 and three ints 商品价格, 商品数量 and 序号,
 * settable one by one through the properties or together through the six-argument constructor,
 * whose parameters follow the field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientGoodsInfo
    /// </summary>
    [Serializable]
    public class ClientGoodsInfo
    {
	
        private int id;
        private int cid;
        private string _商品名称;
        /// <summary>
        /// 商品价格 is an int, so it holds whole numbers only, and a value with a fractional part must
        /// be converted before it can be stored; nothing here stops 0 or negative values for it or
        /// for 商品数量.
        /// </summary>
        private int _商品价格;
        private int _商品数量;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientGoodsInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientGoodsInfo(
			int id,
			int cid,
			string 商品名称,
			int 商品价格,
			int 商品数量,
			int 序号
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._商品名称=商品名称;
			  this._商品价格=商品价格;
			  this._商品数量=商品数量;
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
    
		public string 商品名称
        {
            get { return _商品名称; }
            set { _商品名称 = value; }
        }
    
		public int 商品价格
        {
            get { return _商品价格; }
            set { _商品价格 = value; }
        }
    
		public int 商品数量
        {
            get { return _商品数量; }
            set { _商品数量 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
