/*
 * A kiln picker on SearchDialogBase with flag 1: the constructor sets the title, the code and name
 * search fields and three columns, LoadData fetches the kilns, and SelTable returns what the user
 * picked.
 */
using System.Data;

using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 窑炉选择画面（多选，自行取得窑炉；FormUtility.BindKilnRowDataSource 使用）
    /// </summary>
    public class S_CMN_023 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_023()
            : base(1)
        {
            this.Text = "窑炉";
            this.SetCodeCondition("窑炉编码", "KilnCode");
            this.SetNameCondition("窑炉名称", "KilnName");
            // The ID column gets width 0.
            this.AddColumn("KilnID", "窑炉ID", 0);
            this.AddColumn("KilnCode", "窑炉编码", 150);
            this.AddColumn("KilnName", "窑炉名称", 250);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 初始查询条件：窑炉编码
        /// </summary>
        public string SetKilnCode
        {
            // Forwards straight to the base code condition text; nothing here validates or trims
            // it.
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 选中的窑炉（Sel = "1" 的行，含 GetKilnData 的全部列）
        /// </summary>
        public DataTable SelTable
        {
            get { return this.SelectedTable; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 取得窑炉
        /// </summary>
        protected override DataTable LoadData()
        {
            // GetKilnData takes no arguments here; only the first table of its DataSet is
            // returned.
            return SystemModuleProxy.Service.GetKilnData().Tables[0];
        }

        #endregion
    }
}
