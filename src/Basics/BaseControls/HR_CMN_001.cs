/*
 * Shows a fixed-size dialog of extra staff search conditions and passes them back through one
 * HR_CMN_StaffEntity. The constructor fills the four drop-downs from cached system parameter
 * tables, each sorted by displayno. On Load, any values already in StaffEntity are copied into the
 * controls. On OK, the input is checked, the entity is cleared and refilled from the controls, and
 * DialogResult is set to OK. The birthday end date is stored as the day after the chosen end date,
 * and Load subtracts that day again, so the same entity can round-trip through repeated openings.
 */
using System;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

namespace Brisalin.LANLEVO.PRD.Basics.BaseControls
{
    /// <summary>
    /// 员工更多查询条件
    /// </summary>
    public partial class HR_CMN_001 : FormBase
    {
        /// <summary>
        /// Starts as an empty entity, so the dialog works even when no caller assigns one; Load
        /// reads it and btnOK_Click overwrites it.
        /// </summary>
        private HR_CMN_StaffEntity _staffEntity = new HR_CMN_StaffEntity();
        public HR_CMN_StaffEntity StaffEntity
        {
            get
            {
                return _staffEntity;
            }
            set
            {
                _staffEntity = value;
            }
        }

        public HR_CMN_001()
        {
            // SetFromTitleInfo runs after InitializeComponent so the resource texts replace the
            // designer texts for the title and both buttons.
            InitializeComponent();
            //设置窗体语言
            SetFromTitleInfo();
            try
            {
                //初始化性别
                System.Data.DataTable _dtGender = LogInUserInfo.CurrentUser.GetSystemParameterByName(Constant.SysCacheTable.HR_RES_GENDER, "displayno ASC");
                // DisplayMember and ValueMember are set before DataSource, so the list binds with
                // these column names already in place.
                this.dropGender.DisplayMember = "GenderName";
                this.dropGender.ValueMember = "GenderCode";
                this.dropGender.DataSource = _dtGender;

                System.Data.DataTable _dtMarital = LogInUserInfo.CurrentUser.GetSystemParameterByName(Constant.SysCacheTable.HR_RES_MARITALSTATUS, "displayno ASC");
                this.dropMaritalStatus.DisplayMember = "maritalstatusname";
                this.dropMaritalStatus.ValueMember = "maritalstatusid";
                this.dropMaritalStatus.DataSource = _dtMarital;

                System.Data.DataTable _dtNational = LogInUserInfo.CurrentUser.GetSystemParameterByName(Constant.SysCacheTable.HR_RES_NATIONAL, "displayno ASC");
                this.dropNational.DisplayMember = "nationalname";
                this.dropNational.ValueMember = "nationalid";
                this.dropNational.DataSource = _dtNational;

                System.Data.DataTable _dtEducational = LogInUserInfo.CurrentUser.GetSystemParameterByName(Constant.SysCacheTable.HR_RES_EDUCATIONAL, "displayno ASC");
                this.dropEducational.DisplayMember = "educationalname";
                this.dropEducational.ValueMember = "educationalid";
                this.dropEducational.DataSource = _dtEducational;

                // Formatting to "yyyy-MM-dd" and parsing back gives today at 00:00; the end picker
                // is not set here and keeps its own default.
                this.dtPBirthdayBegin.Value = System.Convert.ToDateTime(System.DateTime.Now.Date.ToString("yyyy-MM-dd"));

            }
            catch (System.Exception ex) { throw ex; }
        }

        #region 事件
        /// <summary>
        /// OK按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //检查输入项是否合法
                if (!IsInputValid())
                {
                    return;
                }
                string _tempValue = "";
                string _tempValue2 = "";

                // Clearing first matters because the later steps only assign non-empty fields;
                // without it, a field left blank would keep its value from an earlier search.
                StaffEntity.ClearEntityValue();

                _tempValue = this.txtIDCardNo.Text.Trim();
                // IDCardNo is always assigned, as an empty string when the box is blank, unlike
                // the optional fields below.
                StaffEntity.IDCardNo = string.IsNullOrEmpty(_tempValue) ? string.Empty : _tempValue;

                StaffEntity.IsCheckBirthday = this.cBoxBirthday.Checked;
                if (this.cBoxBirthday.Checked)
                {
                    // The end is pushed to midnight of the following day, making it an exclusive
                    // bound that covers the whole last day: 1990-05-01 to 1990-05-31 is stored as
                    // 1990-05-01 00:00 and 1990-06-01 00:00.
                    _tempValue = this.dtPBirthdayBegin.Value.ToString("yyyy-MM-dd") + " 0:0:0";
                    _tempValue2 = this.dtPBirthdayEnd.Value.AddDays(1).ToString("yyyy-MM-dd") + " 0:0:0";
                    StaffEntity.StartBirthday = Convert.ToDateTime(_tempValue);
                    StaffEntity.EndBirthday =Convert.ToDateTime(_tempValue2);
                }

                // Gender keeps its code as a string, while marital status, nationality and
                // education are parsed with Convert.ToInt32, which throws on a non-numeric value.
                if (null != this.dropGender.SelectedValue)
                {
                    // The shown name is stored beside the code so the caller can display the
                    // chosen condition without looking it up again.
                    string _genderName = this.dropGender.Text.Trim();
                    string _gender = this.dropGender.SelectedValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(_gender))
                    {
                        StaffEntity.Gender = _gender;
                        StaffEntity.GenderName = _genderName;
                    }
                }

                if (null != this.dropMaritalStatus.SelectedValue)
                {
                    string _maritalName = this.dropMaritalStatus.Text.Trim();
                    string _maritalId = this.dropMaritalStatus.SelectedValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(_maritalId))
                    {
                        // The int stored here is what Load later assigns back to SelectedValue, so
                        // it must match the type of the bound value column for the row to be
                        // reselected.
                        StaffEntity.MaritalStatus = Convert.ToInt32(_maritalId);
                        StaffEntity.MaritalStatusName = _maritalName;
                    }
                }

                _tempValue = this.txtHomeTown.Text.Trim();
                if (!string.IsNullOrEmpty(_tempValue))
                {
                    StaffEntity.HomeTown = _tempValue;
                }

                _tempValue = this.txtPolicitalStatus.Text.Trim();
                if (!string.IsNullOrEmpty(_tempValue))
                {
                    StaffEntity.PolicitalStatus = _tempValue;
                }


                if (null != this.dropNational.SelectedValue)
                {
                    string _nationalName = this.dropNational.Text.Trim();
                    string _nationalId = this.dropNational.SelectedValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(_nationalId))
                    {
                        StaffEntity.National = Convert.ToInt32(_nationalId);
                        StaffEntity.NationalName = _nationalName;
                    }
                }

                if (null != this.dropEducational.SelectedValue)
                {
                    string _educationalName = this.dropEducational.Text.Trim();
                    string _educationalId = this.dropEducational.SelectedValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(_educationalId))
                    {
                        StaffEntity.Educational = Convert.ToInt32(_educationalId);
                        StaffEntity.EducationalName = _educationalName;
                    }
                }

                _tempValue = this.txtGraduated.Text.Trim();
                if (!string.IsNullOrEmpty(_tempValue))
                {
                    StaffEntity.Graduated = _tempValue;
                }

                _tempValue = this.txtSpecialField.Text.Trim();
                if (!string.IsNullOrEmpty(_tempValue))
                {
                    StaffEntity.SpecialField = _tempValue;
                }

                _tempValue = this.txtTelephone.Text.Trim();
                if (!string.IsNullOrEmpty(_tempValue))
                {
                    StaffEntity.Telephone = _tempValue;
                }

                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller; the entity is only complete when this line is reached.
                this.DialogResult = DialogResult.OK;

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Close按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the
            // CancelButton, so Esc and this click both end the dialog without changing
            // StaffEntity.
            this.Close();
        }

        /// <summary>
        /// 生日复选框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cBoxBirthday_CheckedChanged(object sender, EventArgs e)
        {
            // Both pickers start disabled in the designer and follow the check box from then on.
            if (this.cBoxBirthday.Checked)
            {
                this.dtPBirthdayBegin.Enabled = true;
                this.dtPBirthdayEnd.Enabled = true;
            }
            else
            {
                this.dtPBirthdayBegin.Enabled = false;
                this.dtPBirthdayEnd.Enabled = false;
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HR_CMN_001_Load(object sender, EventArgs e)
        {
            // A null StaffEntity leaves every control at its constructor default.
            if (null != this.StaffEntity)
            {
                this.txtIDCardNo.Text = string.IsNullOrEmpty(this.StaffEntity.IDCardNo) ? string.Empty : this.StaffEntity.IDCardNo;

                if (this.StaffEntity.IsCheckBirthday)
                {
                    // Checking the box here raises CheckedChanged, which enables the pickers.
                    // StartBirthday and EndBirthday must both hold values whenever IsCheckBirthday
                    // is true, because .Value is read without a check.
                    this.cBoxBirthday.Checked = true;
                    this.dtPBirthdayBegin.Value = this.StaffEntity.StartBirthday.Value;
                    // Undoes the one-day shift made in btnOK_Click, so a stored 1990-06-01 shows
                    // as 1990-05-31.
                    this.dtPBirthdayEnd.Value = this.StaffEntity.EndBirthday.Value.AddDays(-1);
                }

                if (!string.IsNullOrEmpty(this.StaffEntity.Gender))
                {
                    // Only values present in the bound tables select a row; an unmatched value
                    // leaves the list unselected.
                    this.dropGender.SelectedValue = this.StaffEntity.Gender;
                }
                if (null != this.StaffEntity.MaritalStatus)
                {
                    this.dropMaritalStatus.SelectedValue = this.StaffEntity.MaritalStatus.Value;
                }

                this.txtHomeTown.Text = string.IsNullOrEmpty(this.StaffEntity.HomeTown) ? string.Empty : this.StaffEntity.HomeTown;
                this.txtPolicitalStatus.Text = string.IsNullOrEmpty(this.StaffEntity.PolicitalStatus) ? string.Empty : this.StaffEntity.PolicitalStatus;
                if (null != this.StaffEntity.National)
                {
                    this.dropNational.SelectedValue = this.StaffEntity.National.Value;
                }

                if (null != this.StaffEntity.Educational)
                {
                    this.dropEducational.SelectedValue = this.StaffEntity.Educational.Value;
                }

                this.txtGraduated.Text = string.IsNullOrEmpty(this.StaffEntity.Graduated) ? string.Empty : this.StaffEntity.Graduated;
                this.txtSpecialField.Text = string.IsNullOrEmpty(this.StaffEntity.SpecialField) ? string.Empty : this.StaffEntity.SpecialField;
                this.txtTelephone.Text = string.IsNullOrEmpty(this.StaffEntity.Telephone) ? string.Empty : this.StaffEntity.Telephone;

            }

        }
        #endregion

        #region 方法
        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns>是:合法 否:不合法</returns>
        private bool IsInputValid()
        {
            // Only checked when the birthday range is in use. Equal begin and end dates pass,
            // which selects a single day.
            if (this.cBoxBirthday.Checked)
            {
                System.DateTime _testEnd = this.dtPBirthdayEnd.Value;

                if (this.dtPBirthdayBegin.Value > _testEnd)//开始时间>结束时间
                {
                    // The message names the two fields, and focus moves to the end picker so the
                    // user can correct it; returning false keeps the dialog open.
                    MessageBox.Show(string.Format(Messages.MSG_CMN_W014, "开始时间", "结束时间"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.dtPBirthdayEnd.Focus();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 从资源文件得到窗体标题相关信息
        /// </summary>
        private void SetFromTitleInfo()
        {
            // These resource strings replace the Chinese texts set in the designer for the form
            // title and the two buttons.
            this.Text = FormTitles.F_HR_CMN_001;
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnClose.Text = ButtonText.BTN_CANCEL;
        }
        #endregion
    }
}
