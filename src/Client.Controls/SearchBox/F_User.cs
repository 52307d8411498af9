/*
 * A user-code search form on CodeNameSearchBoxForm. GetData searches users with IsWorker set to 1
 * when ConditionFlag is true and 0 otherwise, and returns the first table.
 */
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 工号查询画面
    /// </summary>
    public class F_User : CodeNameSearchBoxForm
    {
        public F_User()
            : base("UserID", "UserCode", "UserName", "工号")
        {
            this.Text = "工号";
        }

        /// <summary>
        /// 取得工号数据
        /// </summary>
        protected override DataTable GetData()
        {
            // 标志：只显示生产工号
            return SystemModuleProxy.Service.SearchUserData(new SUserEntity { IsWorker = this.ConditionFlag ? 1 : 0 }).Tables[0];
        }
    }
}
