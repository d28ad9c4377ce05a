/*
 * Exposes create, update, delete, paged list, detail and count operations for MoneyFormulaML
 * records by forwarding each call to one MoneyFormulaDA. Return values and any exceptions come
 * straight from that object.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class MoneyFormulaBL
    {
        /// <summary>
        /// One data-access object per MoneyFormulaBL instance, created with the "CubeConn" name and
        /// shared by all six methods.
        /// </summary>
        MoneyFormulaDA dataAcces = new MoneyFormulaDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateMoneyFormula(MoneyFormulaML entity)
        {
            return dataAcces.CreateMoneyFormula(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateMoneyFormula(MoneyFormulaML entity)
        {
            return dataAcces.updateMoneyFormula(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteMoneyFormula(MoneyFormulaML entity)
        {
            return dataAcces.DeleteMoneyFormula(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<MoneyFormulaML> getMoneyFormulaList(MoneyFormulaML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo pass to the data layer unchanged.
            return dataAcces.getMoneyFormulaList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public MoneyFormulaML getMoneyFormulaDetails(MoneyFormulaML entity)
        {
            // Delegates to getMoneyFormulaDetail on the data layer; the names differ slightly.
            return dataAcces.getMoneyFormulaDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is forwarded as given.
            return dataAcces.getCounts(where);
        }
    }
}
