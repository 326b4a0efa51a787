/*
 * Contract for city records: lookups by id or by province return lists, plus update, insert and
 * delete by id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 城市信息操作接口
    /// </summary>
    public interface ICity
    {
        IList<CityInfo> GetCityById(string id);
        IList<CityInfo> GetCityByPrivince(string 省份);
        void CityUpdateById(CityInfo Cityinfo);
        void CityAdd(CityInfo Cityinfo);
        void CityDeleteById(string id);
    }
}
