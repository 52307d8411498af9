/*
 * A defect-position picker on SearchDialogBase whose select mode is the flag passed straight to
 * the base constructor. It has no LoadData override, and it exposes two results: SelectedRow for
 * single select and the whole GridTable for multi-select.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 缺陷位置选择画面（dkSemiCheckDefectPositionSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_026 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_026(int flag)
            : base(flag)
        {
            this.Text = "缺陷位置";
            this.SetCodeCondition("缺陷位置编码", "defectPositionCode");
            this.SetNameCondition("缺陷位置名称", "defectPositionName");
            // Width 0 for the ID column.
            this.AddColumn("defectPositionID", "缺陷位置ID", 0);
            this.AddColumn("defectPositionCode", "缺陷位置编码", 150);
            this.AddColumn("defectPositionName", "缺陷位置名称", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的缺陷位置行（defectPositionID, defectPositionCode, defectPositionName）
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
            // The whole grid table is returned, not only the checked rows, so callers filter on
            // Sel themselves.
            get { return this.GridTable; }
        }

        #endregion
    }
}
