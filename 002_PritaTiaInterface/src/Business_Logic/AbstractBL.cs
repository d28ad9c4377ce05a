/*
 * Passes create, update, delete, paged list, detail and count requests for AbstractML records
 * straight to one AbstractDA object. Its results come back unchanged, with no checks or
 * transformation in between.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class AbstractBL
    {
        /// <summary>
        /// The field initializer creates this for each AbstractBL instance, so two AbstractBL
        /// objects do not share the same data-access object.
        /// </summary>
        AbstractDA dataAcces = new AbstractDA("CubeConn");

        public bool CreateAbstract(AbstractML entity)
        {
            return dataAcces.CreateAbstract(entity);
        }

        public bool updateAbstract(AbstractML entity)
        {
            return dataAcces.updateAbstract(entity);
        }
        public bool DeleteAbstract(AbstractML entity)
        {
            return dataAcces.DeleteAbstract(entity);
        }

        public List<AbstractML> getAbstractList(AbstractML entity, PageInfo pageinfo)
        {
            return dataAcces.getAbstractList(entity, pageinfo);
        }

        public AbstractML getAbstractDetails(AbstractML entity)
        {
            return dataAcces.getAbstractDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
