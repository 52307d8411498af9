/*
 * An organization picker whose select mode comes from the flag. The constructor seeds the name
 * filter with the caller's text, and OrganizationRow returns the first row of SelectedTable,
 * whatever the mode.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 组织选择画面（调入／调出部门；数据源为调用方的表，列 ID, Name。
    /// FormUtility.BindtTransferOutOrganizationRowDataSource、BindtTransferInOrganizationRowDataSource 使用）
    /// </summary>
    public class S_CMN_027 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        /// <param name="code">初始查询条件：单元格中输入的组织名称</param>
        public S_CMN_027(int flag, string code)
            : base(flag)
        {
            this.Text = "组织";
            this.SetCodeCondition("组织ID", "ID");
            this.SetNameCondition("组织名称", "Name");
            this.AddColumn("ID", "组织ID", 100);
            this.AddColumn("Name", "组织名称", 250);
            // The text goes into the name condition, not the code one. Null becomes empty and
            // spaces are trimmed, so " Sales " filters on "Sales".
            this.NameConditionText = (code ?? string.Empty).Trim();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 选择的组织行（ID, Name；多选时为第一个选中的行）
        /// </summary>
        public DataRow OrganizationRow
        {
            // Null when SelectedTable is null or has no rows, so callers must check before reading
            // ID or Name.
            get { return this.SelectedTable == null || this.SelectedTable.Rows.Count == 0 ? null : this.SelectedTable.Rows[0]; }
        }

        #endregion
    }
}
