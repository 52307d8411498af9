/*
 * Configures the shared search box for user lookups, whose rows carry UserID, UserCode and
 * UserName. The constructor records those column names and the window title. The overrides forward
 * every access to the base with matching designer defaults. Unlike the name-or-code branching in
 * the other boxes, ShowSearchForm always sends the typed text together with IsWorker when
 * ValueFrom is Textbox. It then shows the F_User window that CreatSearchForm builds through
 * FormFactory.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brisalin.WinForm.Utilities;
using Brisalin.WinForm.Controls;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 根据查询控件（查询条件、查询Form、查询结果表格、定位）
    /// </summary>
    public class ScbUser :  ScbSearchBox
    {
        #region 构造及初始化
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        //承数据库表来的对应内存表列名
        /// <summary>
        /// 用户档案查询控件
        /// </summary>
        public ScbUser():base(true)
        {
            // The name column is shown, the code column is the value and the ID column keys each
            // row.
            base.DisplayMember = "UserName";
            base.ValueMember = "UserCode";
            base.PKMember = "UserID";
            
            base.FormText = "工号";
        }
        #endregion

        #region 属性

        /// <summary>
        /// The DefaultValue attributes mirror the constructor values, so the designer writes only
        /// values that differ into form code.
        /// </summary>
        [DefaultValue("工号")]
        [Description("获取或设置控件的窗体标题。")]
        [Category("UserEx")]
        public override string FormText
        {
            get
            {
                return base.FormText;
            }
            set
            {
                base.FormText = value;
            }
        }

        [Description("获取或设置一个值，该值指示查询结果数据集中的主键。")]
        [Category("UserEx")]
        [DefaultValue("UserID")]
        public override string PKMember
        {
            get
            {
                return base.PKMember;
            }
            // The protected setter keeps the key column fixed for forms that host the control.
            protected set
            {
                base.PKMember = value;
            }
        }

        [Description("获取或设置控件的显示的属性。")]
        [Category("UserEx")]
        [DefaultValue("UserName")]
        public override string DisplayMember
        {
            get
            {
                return base.DisplayMember;
            }
            set
            {
                base.DisplayMember = value;
            }
        }

        [Description("获取或设置一个属性，该属性将用作控件中的项的实际值。")]
        [Category("CustomerEx")]
        [DefaultValue("UserCode")]
        public override string ValueMember
        {
            get
            {
                return base.ValueMember;
            }
            set
            {
                base.ValueMember = value;
            }
        }

        /// <summary>
        /// 是否是生产工号
        /// </summary>
        [Description("是否是生产工号")]
        [DefaultValue(false)]
        public bool IsWorker { get; set; }
        #endregion

        #region 基本函数（创建查询Form、查询）
        /// <summary>
        /// 创建查询Form，继承ISearchBoxForm
        /// </summary>
        /// <returns></returns>
        protected override ISearchBoxForm CreatSearchForm()
        {
            F_User frmQuery = FormFactory.CreatForm<F_User>();

            return frmQuery;
        }

        /// <summary>
        /// 显示查询Form，传入查询条件
        /// </summary>
        public override void ShowSearchForm()
        {
            // When no window is held, the method returns before doing anything else.
            if (_searchForm == null)
            {
                return;
            }
            else if (this.ValueFrom == SearchBoxValueFrom.Textbox)
            {
                string str = this.DisplayMember.ToUpper();                
                    // Whatever DisplayMember holds, the single call passes the text box contents
                    // and IsWorker, so a code-based DisplayMember makes no difference here.
                    this.SearchForm.SetConditions(txtCondition1.Text, IsWorker);               
            }
            // When ValueFrom is not Textbox, the window is shown without the text or IsWorker
            // being passed.
            _searchForm.Show();
        }
        #endregion


        #region Component Designer generated code
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and only once
            // InitializeComponent has created it; the base then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}
