/*
 * A goods-type search form on CodeNameSearchBoxForm. GetData passes 1, then ConditionFlag as 1 or
 * 0. GetGoodsType's result is returned as is, with no Tables[0].
 */
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 产品类别查询画面
    /// </summary>
    public class F_GoodsType : CodeNameSearchBoxForm
    {
        public F_GoodsType()
            : base("GoodsTypeID", "GoodsTypeCode", "GoodsTypeName", "产品类别")
        {
            this.Text = "产品类别";
        }

        /// <summary>
        /// 取得产品类别数据
        /// </summary>
        protected override DataTable GetData()
        {
            // 标志：只显示末端产品类别
            return SystemModuleProxy.Service.GetGoodsType(1, this.ConditionFlag ? 1 : 0);
        }
    }
}
