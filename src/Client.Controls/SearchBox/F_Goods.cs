/*
 * A goods search form on CodeNameSearchBoxForm; GetData asks the system service for goods and
 * returns the first table.
 */
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 产品查询画面
    /// </summary>
    public class F_Goods : CodeNameSearchBoxForm
    {
        public F_Goods()
            : base("GoodsID", "GoodsCode", "GoodsName", "产品")
        {
            this.Text = "产品";
        }

        /// <summary>
        /// 取得产品数据
        /// </summary>
        protected override DataTable GetData()
        {
            // CeaseFlag and ValueFlag are both set to 1 in the search entity; all other fields
            // keep their defaults.
            return SystemModuleProxy.Service.SerachGoods(new GoodsEntity { CeaseFlag = 1, ValueFlag = 1 }).Tables[0];
        }
    }
}
