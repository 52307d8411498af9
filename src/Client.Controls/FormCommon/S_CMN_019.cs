/*
 * A thermometer picker on SearchDialogBase. The parameterless constructor chains to flag 0, so it
 * gives single select, and the flag overload builds the fields and columns. Results come back
 * through DataRow or the full GridTable.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 温湿计选择画面（dkThermometerSearchBox 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_019 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数（单选）
        /// </summary>
        public S_CMN_019()
            : this(0)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_019(int flag)
            : base(flag)
        {
            this.Text = "温湿计";
            this.SetCodeCondition("温湿计编码", "ThermometerCode");
            // The name condition filters ManagerName, not a thermometer name.
            this.SetNameCondition("管理人", "ManagerName");
            this.AddColumn("ThermometerID", "温湿计ID", 0);
            this.AddColumn("ThermometerCode", "温湿计编码", 150);
            this.AddColumn("ManagerName", "管理人", 150);
            // OPTimeStamp is carried as a width-0 column, like the ID.
            this.AddColumn("OPTimeStamp", "OPTimeStamp", 0);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 单选时选择的温湿计行（ThermometerID, ThermometerCode, ManagerName, OPTimeStamp）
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
            // All grid rows, not only the checked ones.
            get { return this.GridTable; }
        }

        #endregion
    }
}
