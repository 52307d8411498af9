/*
 * An organization search form on CodeNameSearchBoxForm. GetData loads the organizations and, when
 * ConditionFlag is set, drops every one whose code is a prefix of another code.
 */
using System.Data;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 组织机构查询画面
    /// </summary>
    public class F_Organization : CodeNameSearchBoxForm
    {
        public F_Organization()
            : base("OrganizationID", "OrganizationCode", "OrganizationName", "组织机构")
        {
            this.Text = "组织机构";
        }

        /// <summary>
        /// 取得组织机构数据
        /// </summary>
        protected override DataTable GetData()
        {
            DataTable data = SystemModuleProxy.Service.GetOrganizationData((int)Constant.PageInfo.GridDataAll, (int)Constant.COMBO_DATA_TYPE.VALID_DATA);
            if (this.ConditionFlag)
            {
                // 只显示末端：去掉有下级的组织机构
                foreach (DataRow row in data.Select())
                {
                    // Doubles single quotes so a code like O'1 stays one literal in the filter
                    // below.
                    string code = row["OrganizationCode"].ToString().Replace("'", "''");
                    // For example, with codes 01 and 0101, the filter for 01 matches 0101, so 01
                    // is deleted; 0101 has no longer match and stays.
                    if (data.Select(string.Format("OrganizationCode LIKE '{0}%' AND OrganizationCode <> '{0}'", code)).Length > 0)
                    {
                        row.Delete();
                    }
                }
                // Removes the rows marked as deleted from the table before it is returned.
                data.AcceptChanges();
            }
            return data;
        }
    }
}
