/*
 * Passes subject setting records between callers and a SubjectSettingDA created with each
 * SubjectSettingBL. Create, update and delete return the data layer's bool, list and detail calls
 * return its objects, and getCounts returns its int, all unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SubjectSettingBL
    {
        Data_access.SubjectSettingDA dataAcces = new Data_access.SubjectSettingDA("CubeConn");
        public bool CreateSubjectSetting(SubjectSettingML entity)
        {
            return dataAcces.CreateSubjectSetting(entity);
        }
        public bool updateSubjectSetting(SubjectSettingML entity)
        {
            return dataAcces.updateSubjectSetting(entity);
        }
        public bool DeleteSubjectSetting(SubjectSettingML entity)
        {
            return dataAcces.DeleteSubjectSetting(entity);
        }
        /// <summary>
        /// Paging is delegated whole: pageinfo goes down untouched, and nothing here trims or sorts
        /// the list.
        /// </summary>
        public List<SubjectSettingML> getSubjectSettingList(SubjectSettingML entity, PageInfo pageinfo)
        {
            return dataAcces.getSubjectSettingList(entity, pageinfo);
        }
        public SubjectSettingML getSubjectSettingDetails(SubjectSettingML entity)
        {
            return dataAcces.getSubjectSettingDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
