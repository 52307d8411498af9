/*
 * A grouting-line search form on CodeNameSearchBoxForm that names its ID, code and name columns
 * and loads its rows in GetData.
 */
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 成型线查询画面
    /// </summary>
    public class F_GroutingLine : CodeNameSearchBoxForm
    {
        public F_GroutingLine()
            : base("GroutingLineID", "GroutingLineCode", "GroutingLineName", "成型线")
        {
            this.Text = "成型线";
        }

        /// <summary>
        /// 取得成型线数据
        /// </summary>
        protected override DataTable GetData()
        {
            // Unlike the other search forms, this one goes through PCModuleProxy, with an empty
            // GroutingLineEntity as the criteria.
            return PCModuleProxy.Service.GetGroutingLine(new GroutingLineEntity()).Tables[0];
        }
    }
}
