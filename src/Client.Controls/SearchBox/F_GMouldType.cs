/*
 * A line-type search form on CodeNameSearchBoxForm. The constructor passes the ID, code and name
 * column names and the caption to the base, and GetData supplies the rows.
 */
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 成型线类型查询画面
    /// </summary>
    public class F_GMouldType : CodeNameSearchBoxForm
    {
        public F_GMouldType()
            : base("GMouldTypeID", "GMouldTypeCode", "GMouldTypeName", "成型线类型")
        {
            this.Text = "成型线类型";
        }

        /// <summary>
        /// 取得成型线类型数据
        /// </summary>
        protected override DataTable GetData()
        {
            // Only the first table of the result is returned.
            return SystemModuleProxy.Service.GetGMouldType().Tables[0];
        }
    }
}
