/*
 * Hands province lookups by id or cid, and add, update and delete, to an IProvince from
 * DataAccess.CreateProvince without change.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class Province
    {
        /// <summary>
        /// Created once during type initialization. If the factory throws, every later use of
        /// Province fails.
        /// </summary>
        private static readonly IProvince dal = DataAccess.CreateProvince();

        public IList<ProvinceInfo> GetProvinceById(string id)
        {
            return dal.GetProvinceById(id);
        }

        public IList<ProvinceInfo> GetProvinceByCid(string cid)
        {
            return dal.GetProvinceByCid(cid);
        }

        public void ProvinceUpdateById(ProvinceInfo Provinceinfo)
        {
            dal.ProvinceUpdateById(Provinceinfo);
        }

        public void ProvinceAdd(ProvinceInfo Provinceinfo)
        {
            dal.ProvinceAdd(Provinceinfo);
        }

        public void ProvinceDeleteById(string id)
        {
            dal.ProvinceDeleteById(id);
        }
    }
}
