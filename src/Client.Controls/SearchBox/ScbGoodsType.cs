/*
 * Configures the shared search box for goods category lookups, whose rows carry GoodsTypeID,
 * GoodsTypeCode and GoodsTypeName. The constructor stores those column names and the window title,
 * and the overrides forward to the base with designer defaults equal to those values.
 * IsOnlyDisplayEnd is the one setting of its own, and it is read only in ShowSearchForm. That
 * method adds the flag as the last argument of either SetConditions call before showing the
 * F_GoodsType window that CreatSearchForm builds through FormFactory.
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
    public class ScbGoodsType :  ScbSearchBox
    {
        #region 构造及初始化
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        //承数据库表来的对应内存表列名
        /// <summary>
        /// 货品类别查询控件
        /// </summary>
        public ScbGoodsType():base(true)
        {
            // Name is shown, code is stored and ID keys the row; DisplayMember decides which
            // SetConditions call is used later.
            base.DisplayMember = "GoodsTypeName";
            base.ValueMember = "GoodsTypeCode";
            base.PKMember = "GoodsTypeID";
            
            base.FormText = "产品类别";
        }
        #endregion

        #region 属性

        /// <summary>
        /// Keeping each DefaultValue equal to the constructor's value means the designer treats
        /// these settings as unchanged and leaves them out of form code.
        /// </summary>
        [DefaultValue("产品类别")]
        [Description("获取或设置控件的窗体标题。")]
        [Category("GoodsTypeEx")]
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
        [Category("GoodsTypeEx")]
        [DefaultValue("GoodsTypeID")]
        public override string PKMember
        {
            get
            {
                return base.PKMember;
            }
            // The setter is protected, so code outside this class hierarchy can read the key
            // column but not change it.
            protected set
            {
                base.PKMember = value;
            }
        }

        [Description("获取或设置控件的显示的属性。")]
        [Category("GoodsTypeEx")]
        [DefaultValue("GoodsTypeName")]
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
        [DefaultValue("GoodsTypeCode")]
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
        /// //只显示末端产品类别标识
        /// </summary>
        [Description("只显示末端产品类别标识")]
        public bool IsOnlyDisplayEnd { get; set; }
        #endregion

        #region 基本函数（创建查询Form、查询）
        /// <summary>
        /// 创建查询Form，继承ISearchBoxForm
        /// </summary>
        /// <returns></returns>
        protected override ISearchBoxForm CreatSearchForm()
        {
            F_GoodsType frmQuery = FormFactory.CreatForm<F_GoodsType>();

            return frmQuery;
        }

        /// <summary>
        /// 显示查询Form，传入查询条件
        /// </summary>
        public override void ShowSearchForm()
        {
            // The method returns without showing anything until a window is held.
            if (_searchForm == null)
            {
                return;
            }
            else if (this.ValueFrom == SearchBoxValueFrom.Textbox)
            {
                // The check upper-cases DisplayMember before testing for "CODE": "GoodsTypeCode"
                // gives "GOODSTYPECODE" and passes text, an empty string and the flag, while the
                // default "GoodsTypeName" passes only text and the flag. DisplayMember must be
                // non-null.
                string str = this.DisplayMember.ToUpper();
                if (str.EndsWith("CODE"))//判断是编码还是名称
                {
                    this.SearchForm.SetConditions(txtCondition1.Text,"", IsOnlyDisplayEnd);
                }
                else
                {
                    this.SearchForm.SetConditions(txtCondition1.Text, IsOnlyDisplayEnd);
                }               
            }
            // When ValueFrom is not Textbox, neither the text nor IsOnlyDisplayEnd is passed
            // before the window is shown.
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
