/*
 * A product-type chooser on SearchDialogBase, with data supplied by the caller. InitializeDialog
 * is shared by both constructors. The string form is single-select and fills the name condition in
 * advance. GoodsTypeRow and dataDT return the base's selected row and grid table.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 产品类别选择画面（dkGoodsTypeSearchBox、dkGoodsTypeCodeSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_002 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_002(int flag)
            : base(flag)
        {
            // The flag goes to the base unchanged, then the shared setup runs.
            this.InitializeDialog();
        }

        /// <summary>
        /// 构造函数（单选）
        /// </summary>
        /// <param name="goodsTypeName">初始查询条件：产品类别名称</param>
        public S_CMN_002(string goodsTypeName)
            : base(0)
        {
            this.InitializeDialog();
            // Null becomes empty and surrounding spaces are removed, so " 原料 " searches for "原料".
            this.NameConditionText = (goodsTypeName ?? string.Empty).Trim();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的产品类别行（GoodsTypeID, GoodsTypeCode, GoodsTypeName）
        /// </summary>
        public DataRow GoodsTypeRow
        {
            get { return this.SelectedRow; }
        }

        /// <summary>
        /// 多选时一览的全部数据（选中的行 Sel = "1"）
        /// </summary>
        public DataTable dataDT
        {
            get { return this.GridTable; }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 设定画面的标题、查询条件和一览的列
        /// </summary>
        private void InitializeDialog()
        {
            this.Text = "产品类别";
            this.SetCodeCondition("产品类别编码", "GoodsTypeCode");
            this.SetNameCondition("产品类别名称", "GoodsTypeName");
            this.AddColumn("GoodsTypeID", "产品类别ID", 0);
            this.AddColumn("GoodsTypeCode", "产品类别编码", 150);
            this.AddColumn("GoodsTypeName", "产品类别名称", 250);
        }

        #endregion
    }
}
