/*
 * A procedure picker on SearchDialogBase. The flag picks single or multi-select, LoadData is not
 * overridden here, and the results are read through SelectedRow or the whole GridTable.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    /// <summary>
    /// 工序选择画面（dkProcedureSearchBox、FormUtility 使用，数据源由调用方传入）
    /// </summary>
    public class S_CMN_016 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选，其他：单选</param>
        public S_CMN_016(int flag)
            : base(flag)
        {
            this.Text = "工序";
            this.SetCodeCondition("工序编码", "procedureCode");
            this.SetNameCondition("工序名称", "procedureName");
            this.AddColumn("procedureID", "工序ID", 0);
            this.AddColumn("procedureCode", "工序编码", 150);
            this.AddColumn("procedureName", "工序名称", 250);
            // ModelType is a fourth column, also width 0 like the ID column.
            this.AddColumn("ModelType", "ModelType", 0);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 初始查询条件：工序编码
        /// </summary>
        public string SetJobsCode
        {
            // Named SetJobsCode, yet it sets the code condition, which here filters procedureCode.
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 单选时选择的工序行（procedureID, procedureCode, procedureName）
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
            // Returns every grid row; callers pick out the checked ones.
            get { return this.GridTable; }
        }

        #endregion
    }
}
