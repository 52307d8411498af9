/*
 * A staff chooser on SearchDialogBase that loads its own rows: LoadData asks the HR service for
 * staff with ValueFlag true and shows the first table. The constructor sets the title, a 760-pixel
 * client width, two conditions and seven columns. IsSelectOne sets the base's IsMultiSelect to its
 * opposite, StaffCode1 fills the code condition in advance, and SelTable returns the base's
 * selected rows.
 */
using System.Data;
using System.Drawing;

using Brisalin.LANLEVO.PRD.WCF.DataModels.HRModule;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 员工选择画面（自行取得有效员工；IsSelectOne 为 true 时单选，否则多选。
    /// FormUtility.BindStaffRowDataSource、BindClassStaffRowDataSource 使用）
    /// </summary>
    public class S_CMN_010 : SearchDialogBase
    {
        #region 成员变量

        /// <summary>
        /// 是否单选
        /// </summary>
        private bool _isSelectOne;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_010()
            : base(1)
        {
            this.Text = "员工";
            // Only the width changes; the current client height is kept.
            this.ClientSize = new Size(760, this.ClientSize.Height);
            this.SetCodeCondition("员工编码", "StaffCode");
            this.SetNameCondition("员工姓名", "StaffName");
            this.AddColumn("StaffID", "员工ID", 0);
            this.AddColumn("StaffCode", "员工编码", 110);
            this.AddColumn("StaffName", "员工姓名", 100);
            this.AddColumn("JobsName", "工种", 100);
            this.AddColumn("PostName", "职务", 100);
            this.AddColumn("OrganizationName", "组织机构", 150);
            this.AddColumn("StaffStatusName", "员工状态", 80);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 调用方的用户ID（保存调用方传入的值，不影响查询）
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 是否单选（true：单选；false：多选）
        /// </summary>
        public bool IsSelectOne
        {
            get { return this._isSelectOne; }
            set
            {
                // Until this setter runs the field reads false and the base keeps the mode set by
                // base(1). Setting true turns IsMultiSelect off.
                this._isSelectOne = value;
                this.IsMultiSelect = !value;
            }
        }

        /// <summary>
        /// 初始查询条件：员工编码
        /// </summary>
        public string StaffCode1
        {
            get { return this.CodeConditionText; }
            set { this.CodeConditionText = value; }
        }

        /// <summary>
        /// 选择的员工（多选：Sel = "1" 的行；单选：选择的一行），含 SearchHrStaff 的全部列
        /// （StaffID, StaffCode, StaffName, Jobs, JobsName, StaffStatus, StaffStatusName, OrganizationID, OrganizationName …）
        /// </summary>
        public DataTable SelTable
        {
            get { return this.SelectedTable; }
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 取得有效的员工
        /// </summary>
        protected override DataTable LoadData()
        {
            // UserId is not read here, so every caller gets the same query.
            SearchStaffEntity staffEntity = new SearchStaffEntity();
            staffEntity.ValueFlag = true;
            // Tables[0] throws if the returned DataSet contains no tables.
            return HRModuleProxy.Service.SearchHrStaff(staffEntity).Tables[0];
        }

        #endregion
    }
}
