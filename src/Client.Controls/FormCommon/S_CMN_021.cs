/*
 * A single-select (flag 0) count-sheet picker with one code condition and two columns; DataRow
 * returns the picked row.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 盘点单选择画面（dkInChecked 使用，数据源由调用方传入，单选）
    /// </summary>
    public class S_CMN_021 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_021()
            : base(0)
        {
            this.Text = "盘点单";
            // Only a code condition is set; unlike the other pickers, there is no name condition.
            this.SetCodeCondition("盘点单号", "InCheckedNo");
            this.AddColumn("InCheckedID", "盘点单ID", 0);
            this.AddColumn("InCheckedNo", "盘点单号", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 选择的盘点单行（InCheckedID, InCheckedNo）
        /// </summary>
        public DataRow DataRow
        {
            get { return this.SelectedRow; }
        }

        #endregion
    }
}
