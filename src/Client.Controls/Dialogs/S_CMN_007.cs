/*
 * An employee-number chooser on SearchDialogBase with caller-supplied data. The parameterless
 * constructor forwards 0 to the flag constructor, so both share one setup. DataRow and dataDT
 * return the base's selected row and grid table.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 工号选择画面（dkUserInfoSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_007 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数（单选）
        /// </summary>
        public S_CMN_007()
            : this(0)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_007(int flag)
            : base(flag)
        {
            // The conditions search UserCode and UserName, while the grid columns use the names
            // USERID, USERCODE and USERNAME.
            this.Text = "工号";
            this.SetCodeCondition("工号", "UserCode");
            this.SetNameCondition("姓名", "UserName");
            this.AddColumn("USERID", "用户ID", 0);
            this.AddColumn("USERCODE", "工号", 150);
            this.AddColumn("USERNAME", "姓名", 200);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的用户行（USERID, USERCODE, USERNAME）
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
