/*
 * A defect-type picker on SearchDialogBase. The flag picks single or multi-select, only a name
 * condition is set, and results are read through SelectedRow or the full GridTable.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 缺陷类别选择画面（dkDefectTypeNameSearchBox 使用，数据源由调用方传入；缺陷类别没有编码，只按名称查询）
    /// </summary>
    public class S_CMN_022 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_022(int flag)
            : base(flag)
        {
            this.Text = "缺陷类别";
            // There is no SetCodeCondition call, so the name field is the only filter here.
            this.SetNameCondition("缺陷类别名称", "DefectTypeName");
            this.AddColumn("DefectTypeID", "缺陷类别ID", 0);
            this.AddColumn("DefectTypeName", "缺陷类别名称", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的缺陷类别行（DefectTypeID, DefectTypeName）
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
            // Every grid row is returned; callers filter on Sel.
            get { return this.GridTable; }
        }

        #endregion
    }
}
