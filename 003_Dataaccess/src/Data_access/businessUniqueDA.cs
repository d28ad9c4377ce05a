/*
 * Obtains a number for a given type from the stored procedure GetUnique, which hands it back
 * through an output parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Model;
using DataAccess.Common;
using Model.Common;
using DataAccess;


namespace Data_access
{
    /// <summary>
    /// 业务单据单位管理
    /// </summary>
    public class businessUniqueDA : BaseDataAccess
    {


        public businessUniqueDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public businessUniqueDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 获取唯一编号
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>唯一编号，失败返回0</returns>
        public int getUniqueCode(int type)
        {
            int Funciton_uniquecode = 0;
            try
            {
                DbCommand dbCommond = this.DbObject.GetStoredProcCommand("GetUnique");

                this.DbObject.AddInParameter(dbCommond, "@type", DbType.Int32, type);

                // @cvalue is declared as an Int32 output so the procedure can write the number
                // back onto the command.
                this.DbObject.AddOutParameter(dbCommond, "@cvalue", DbType.Int32, 0);

                bool returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);

                // The value is taken from the command's parameters after the call has run, which
                // is when an output parameter holds it.
                Funciton_uniquecode = DbFieldHelper.GetOutPutParam(dbCommond.Parameters["@cvalue"], 0);

                return Funciton_uniquecode;
            }
            catch (Exception ex)
            {
                // Any exception yields 0 and, unlike the other data-access classes here, is not
                // logged.
                return 0;
            }
        }

    }
}
