/*
 * A logo picker on SearchDialogBase. The flag picks single or multi-select, the constructor sets
 * code and name conditions plus three columns, and results come back through SelectedRow or the
 * whole GridTable.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 商标选择画面（dkLogoSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_028 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_028(int flag)
            : base(flag)
        {
            this.Text = "商标";
            this.SetCodeCondition("商标编码", "logoCode");
            this.SetNameCondition("商标名称", "logoName");
            // ID column width 0; code 150, name 250.
            this.AddColumn("logoID", "商标ID", 0);
            this.AddColumn("logoCode", "商标编码", 150);
            this.AddColumn("logoName", "商标名称", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的商标行（logoID, logoCode, logoName）
        /// </summary>
        public DataRow ProductionLineRow
        {
            get { return this.SelectedRow; }
        }

        /// <summary>
        /// 多选时一览的全部数据（选中的行 Sel = "1"）
        /// </summary>
        public DataTable dataDT
        {
            // Includes unchecked rows; callers filter on Sel.
            get { return this.GridTable; }
        }

        #endregion
    }
}
