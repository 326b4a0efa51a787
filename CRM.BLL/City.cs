/*
 * Forwards city lookups and edits unchanged to one data-access object from DataAccess.CreateCity.
 * It adds no checks, so results, empty lists and exceptions come straight from that object.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class City
    {
        /// <summary>
        /// Created once for the type and shared by all instances. If the factory throws, every
        /// later use of City fails with TypeInitializationException.
        /// </summary>
        private static readonly ICity dal = DataAccess.CreateCity();

        public IList<CityInfo> GetCityById(string id)
        {
            return dal.GetCityById(id);
        }

        public IList<CityInfo> GetCityByPrivince(string 省份)
        {
            return dal.GetCityByPrivince(省份);
        }

        public void CityUpdateById(CityInfo Cityinfo)
        {
            dal.CityUpdateById(Cityinfo);
        }

        public void CityAdd(CityInfo Cityinfo)
        {
            dal.CityAdd(Cityinfo);
        }

        public void CityDeleteById(string id)
        {
            dal.CityDeleteById(id);
        }
    }
}
