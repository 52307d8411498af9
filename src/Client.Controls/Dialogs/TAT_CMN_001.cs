namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 管理人员选择画面（员工选择画面 S_CMN_010 的变体；FormUtility.BindManagerRowDataSource 使用）
    /// </summary>
    public class TAT_CMN_001 : S_CMN_010
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TAT_CMN_001()
        {
            this.Text = "管理人员";
        }

        #endregion

        #region 属性

        /// <summary>
        /// 调用方的管理人员工资ID（保存调用方传入的值，不影响查询）
        /// </summary>
        public int ManagerSalaryID { get; set; }

        #endregion
    }
}
