/*
 * A user picker on SearchDialogBase with flag 1: the constructor sets the title, the code and name
 * search fields and three grid columns, LoadData supplies all users, and callers read the picks
 * back through SelTable.
 */
using System.Data;

using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 用户选择画面（多选，自行取得全部用户；FormUtility.BindUserRowDataSource 等使用）
    /// </summary>
    public class S_CMN_013 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_013()
            : base(1)
        {
            this.Text = "用户";
            this.SetCodeCondition("工号", "UserCode");
            this.SetNameCondition("姓名", "UserName");
            // The ID column is added with width 0, against 150 and 200 for code and name.
            this.AddColumn("UserID", "用户ID", 0);
            this.AddColumn("UserCode", "工号", 150);
            this.AddColumn("UserName", "姓名", 200);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 初始查询条件：工号
        /// </summary>
        public string SetUserCode
        {
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 选中的用户（Sel = "1" 的行，含 SearchUserData 的全部列）
        /// </summary>
        public DataTable SelTable
        {
            get { return this.SelectedTable; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 取得全部用户
        /// </summary>
        protected override DataTable LoadData()
        {
            // An empty SUserEntity serves as the criteria, and only the first table of the
            // returned DataSet is kept.
            return SystemModuleProxy.Service.SearchUserData(new SUserEntity()).Tables[0];
        }

        #endregion
    }
}
