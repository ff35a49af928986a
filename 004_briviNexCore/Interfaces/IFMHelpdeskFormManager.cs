/*
 * Loads helpdesk form data level by level: each lookup takes the id from the level above (site,
 * building, floor) or a category id, and every call returns void.
 */
using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Interfaces
{
    public interface IFMHelpdeskFormManager : IBaseManager
    {
        void GetSitesData();
        void GetBuildingsData(int siteId);
        void GetFloorsData(int buildingId);
        void GetRoomsData(int floorId);
        void GetPickListCategoryData();
        void GetPickListItemData(int categoryId);
        void CreateEnquiry(CreateFMHelpdeskEnquiry enquiry);
    }
}
