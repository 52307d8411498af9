/*
 * An organization chooser on SearchDialogBase, with data supplied by the caller. Both constructors
 * share InitializeDialog for the title, conditions and columns. The string constructor then fills
 * one condition from a search box's display text. OrganizationRow and dataDT return the base's
 * selected row and whole grid table.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 组织机构选择画面（dkOrganizationSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_001 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_001(int flag)
            : base(flag)
        {
            // The flag is passed to the base unchanged.
            this.InitializeDialog();
        }

        /// <summary>
        /// 构造函数（单选）
        /// </summary>
        /// <param name="initialText">初始查询条件：组织机构名称，或搜索框显示的“编码→全称”（取编码）</param>
        public S_CMN_001(string initialText)
            : base(0)
        {
            // The dialog setup runs before any condition text is assigned, in the same order as
            // the int constructor.
            this.InitializeDialog();
            string text = initialText ?? string.Empty;
            // Example: in "A01 → 总公司" the arrow is at index 4, so the code condition becomes
            // "A01". "总公司" has no arrow and fills the name condition. Null is treated as empty.
            int arrow = text.IndexOf('→');
            if (arrow >= 0)
            {
                this.CodeConditionText = text.Substring(0, arrow).Trim();
            }
            else
            {
                this.NameConditionText = text.Trim();
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的组织机构行（OrganizationID, OrganizationCode, OrganizationName, OrganizationFullName）
        /// </summary>
        public DataRow OrganizationRow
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

        #region 私有方法

        /// <summary>
        /// 设定画面的标题、查询条件和一览的列
        /// </summary>
        private void InitializeDialog()
        {
            this.Text = "组织机构";
            this.SetCodeCondition("组织机构编码", "OrganizationCode");
            this.SetNameCondition("组织机构名称", "OrganizationName");
            this.AddColumn("OrganizationID", "组织机构ID", 0);
            this.AddColumn("OrganizationCode", "组织机构编码", 120);
            this.AddColumn("OrganizationName", "组织机构名称", 150);
            this.AddColumn("OrganizationFullName", "组织机构全称", 260);
        }

        #endregion
    }
}
