/*
 * A product chooser on SearchDialogBase with caller-supplied data; the flag passes straight to the
 * base. DataRow and dataDT return the base's selected row and grid table.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 产品选择画面（dkGoodsSearchBox、dkGoodsCodeSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_006 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_006(int flag)
            : base(flag)
        {
            this.Text = "产品";
            this.SetCodeCondition("产品编码", "GoodsCode");
            this.SetNameCondition("产品名称", "GoodsName");
            this.AddColumn("GoodsID", "产品ID", 0);
            this.AddColumn("GoodsCODE", "产品编码", 130);
            this.AddColumn("GoodsNAME", "产品名称", 200);
            this.AddColumn("GoodsSpecification", "产品规格", 180);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的产品行（GoodsID, GoodsCODE, GoodsNAME, GoodsSpecification）
        /// </summary>
        public DataRow DataRow
        {
            get { return this.SelectedRow; }
        }

        /// <summary>
        /// 多选时一览的全部数据（选中的行 sel = "1"）
        /// </summary>
        public DataTable dataDT
        {
            get { return this.GridTable; }
        }

        #endregion
    }
}
