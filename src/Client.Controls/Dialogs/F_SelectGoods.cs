/*
 * Sets up a SearchDialogBase dialog for products: the title, two search conditions and four grid
 * columns, with rows loaded by its own service call rather than supplied by the caller. The
 * constructor passes 1 to the base, the value the other dialogs document as multi-select.
 * SetGoodsCode and SelTable are thin aliases over the base's code-condition text and selected
 * rows.
 */
using System.Data;

using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 选择产品画面（多选，自行取得有效产品；FormUtility.BindGoodsRowDataSource 使用）
    /// </summary>
    public class F_SelectGoods : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public F_SelectGoods()
            : base(1)
        {
            this.Text = "选择产品";
            this.SetCodeCondition("产品编码", "GoodsCode");
            this.SetNameCondition("产品名称", "GoodsName");
            this.AddColumn("GoodsID", "产品ID", 0);
            this.AddColumn("GoodsCode", "产品编码", 130);
            this.AddColumn("GoodsName", "产品名称", 200);
            this.AddColumn("GoodsSpecification", "产品规格", 180);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 初始查询条件：产品编码
        /// </summary>
        public string SetGoodsCode
        {
            // Reads and writes the same code-condition text that the user edits in the dialog.
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 选中的产品（Sel = "1" 的行，含 SerachGoods 的全部列）
        /// </summary>
        public DataTable SelTable
        {
            get { return this.SelectedTable; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 取得有效、未停用的产品
        /// </summary>
        protected override DataTable LoadData()
        {
            // CeaseFlag and ValueFlag are both set to 1, and the first table of the returned
            // DataSet becomes the grid data.
            GoodsEntity goodsEntity = new GoodsEntity();
            goodsEntity.CeaseFlag = 1;
            goodsEntity.ValueFlag = 1;
            return SystemModuleProxy.Service.SerachGoods(goodsEntity).Tables[0];
        }

        #endregion
    }
}
