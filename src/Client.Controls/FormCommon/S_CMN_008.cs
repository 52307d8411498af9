/*
 * A single-select jobs picker (flag 0) on SearchDialogBase. The parameterless constructor builds
 * the title, the search fields and the columns; the string overload runs it first and then seeds
 * the name filter. LoadData supplies all jobs, and JobsRow returns the picked row.
 */
using System.Data;

using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 工种选择画面（单选）。dkJobsSearchBox 传入数据源；
    /// FormUtility.BindJobsOneRowDataSource 不传数据源，此时画面自行取得（GetJobsData(0)）
    /// </summary>
    public class S_CMN_008 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_008()
            : base(0)
        {
            this.Text = "工种";
            this.SetCodeCondition("工种编码", "JobsCode");
            this.SetNameCondition("工种名称", "JobsName");
            this.AddColumn("JobsID", "工种ID", 0);
            this.AddColumn("JobsCode", "工种编码", 150);
            this.AddColumn("JobsName", "工种名称", 250);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="jobsName">初始查询条件：工种名称</param>
        public S_CMN_008(string jobsName)
            : this()
        {
            // Runs after this() has bound the name condition to JobsName, so the seed lands in
            // that field. Null becomes empty, and " Glazer " becomes "Glazer".
            this.NameConditionText = (jobsName ?? string.Empty).Trim();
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
        /// 选择的工种行（JobsID, JobsCode, JobsName，即数据源的全部列）
        /// </summary>
        public DataRow JobsRow
        {
            get { return this.SelectedRow; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 没有传入数据源时取得全部工种
        /// </summary>
        protected override DataTable LoadData()
        {
            // Same call as the multi-select jobs picker: GetJobsData(0), first table only.
            return SystemModuleProxy.Service.GetJobsData(0).Tables[0];
        }

        #endregion
    }
}
