/*
 * A jobs picker on SearchDialogBase with flag 1, built the same way as the user picker: the
 * constructor sets the title, the code and name search fields and the columns, LoadData supplies
 * the rows, and SelTable hands the picks back to the caller.
 */
using System.Data;

using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 工种选择画面（多选，自行取得全部工种；FormUtility.BindJobsRowDataSource 使用）
    /// </summary>
    public class S_CMN_018 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_018()
            : base(1)
        {
            this.Text = "工种";
            this.SetCodeCondition("工种编码", "JobsCode");
            this.SetNameCondition("工种名称", "JobsName");
            // Width 0 for the ID column, 150 and 250 for code and name.
            this.AddColumn("JobsID", "工种ID", 0);
            this.AddColumn("JobsCode", "工种编码", 150);
            this.AddColumn("JobsName", "工种名称", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 初始查询条件：工种编码
        /// </summary>
        public string SetJobsCode
        {
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 选中的工种（Sel = "1" 的行，含 GetJobsData 的全部列）
        /// </summary>
        public DataTable SelTable
        {
            get { return this.SelectedTable; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 取得全部工种
        /// </summary>
        protected override DataTable LoadData()
        {
            // GetJobsData is called with 0, and only Tables[0] of the result is used.
            return SystemModuleProxy.Service.GetJobsData(0).Tables[0];
        }

        #endregion
    }
}
