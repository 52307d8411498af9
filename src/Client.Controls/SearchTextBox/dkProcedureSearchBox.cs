/*
 * Builds a label, read-only text box and search button into one control for choosing procedure
 * records. Clicking the button opens the S_CMN_016 dialog in single- or multi-select mode. If no
 * DataSource exists yet, the button first queries procedures through SystemModuleProxy, optionally
 * gated by a permission string and narrowed by ModelType. The result's IDs, codes and names go
 * into private fields, with names shown in the text box. Setting ProcedureID instead looks the row
 * up in DataSource. Text changes surface as TextChanged and ProcedureValueChanged, Backspace or
 * Delete clears everything, and AdjustControl lays out the children.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using System.Drawing;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 1.Size尺寸变化时，统一调整内部控件的位置。
    /// 2.内部自动计算控件的高度，调整到字体高度。
    /// 3.新增IsMustInput属性，当属性为真时显示红色，当属性为假时显示为系统默认颜色。
    /// </summary>
    public partial class dkProcedureSearchBox : UserControl
    {
        /// <summary>
        /// Re-applies read-only to the text box, so a value arrives only through the dialog,
        /// ProcedureID or the Text property.
        /// </summary>
        public dkProcedureSearchBox()
        {
            InitializeComponent();
            ReadOnly = true;

        }


        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            get { return _IsOnlyShowValid; }
            set { _IsOnlyShowValid = value; }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [Description("获取或者设定控件是否是必须输入项目。"), DefaultValue("False")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            // True colors the caption dark red (155, 39, 39), and false returns it to the system
            // text color; the text box is not touched.
            set
            {
                _isMustInput = value;
                if (_isMustInput)
                {
                    lblProcedureName.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblProcedureName.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。"), DefaultValue("产品类别")]
        public string Title
        {
            get { return lblProcedureName.Text; }
            // The AutoSize label changes width with its text, so AdjustControl must follow to
            // shift and resize the text box.
            set
            {
                lblProcedureName.Text = value;
                AdjustControl();
            }
        }

        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// 获取或者设定控件的尺寸大小。
        /// </summary>
        [Description("获取或者设定控件的尺寸大小。")]
        public new Size Size
        {
            get { return base.Size; }
            // base.Size already triggers AdjustControl through SizeChanged when the size changes;
            // the explicit call also handles an unchanged size.
            set
            {
                base.Size = value;
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return txtProcedureName.Text; }
            // Setting this raises the text box's TextChanged, which drives both the control's
            // TextChanged and ProcedureValueChanged.
            set { txtProcedureName.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsTypeBackColor
        {
            get { return txtProcedureName.BackColor; }
            set { txtProcedureName.BackColor = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工序id集。
        /// </summary>
        [Description("获取或者设定控件的工序id集。")]
        public string ProcedureIDS
        {
            get { return _procedureIDS; }
            set { _procedureIDS = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工序Code。
        /// </summary>
        [Description("获取或者设定控件的工序Code。")]
        public string ProcedureCode
        {
            get { return _procedureCode; }
            set { _procedureCode = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工序Name。
        /// </summary>
        [Description("获取或者设定控件的工序Name。")]
        public string ProcedureName
        {
            get { return _procedureName; }
            set { _procedureName = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工序ID。
        /// </summary>
        [Description("获取或者设定控件的工序ID。")]
        public Int32? ProcedureID
        {
            get { return _procedureID; }
            // A lookup runs only for a non-null, non-zero ID with DataSource loaded. For example,
            // ProcedureID = 12 filters with "procedureID = 12". On exactly one match,
            // ProcedureCode goes into ProcedureCode and the text box, and ProcedureName into
            // ProcedureName. Zero, no match or several matches keep the old code, name and text;
            // only null clears them.
            set
            {
                _procedureID = value;
                if (_procedureID.HasValue && _procedureID != 0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    System.Data.DataRow[] ret = dt.Select("procedureID = " + _procedureID);
                    if (ret.Length == 1)
                    {
                        ProcedureCode = ret[0]["ProcedureCode"] as string;
                        Text = ret[0]["ProcedureCode"] as string;
                        ProcedureName = ret[0]["ProcedureName"] as string;
                    }
                }
                if (!_procedureID.HasValue)
                {

                    Text = string.Empty;
                    ProcedureCode = string.Empty;
                    ProcedureName = string.Empty;
                }
            }
        }
        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>

        [Description("获取或者设定控件是否可用。"), DefaultValue(null)]
        public bool Enabled
        {
            get { return _isEnabled; }
            // Only the text box and tab stop follow this flag while the button stays clickable, so
            // btnSearch_Click tests Enabled and returns early when it is false.
            set
            {
                _isEnabled = value;
                txtProcedureName.Enabled = _isEnabled;
                TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [Description("获取或者设定控件是否只读。"), DefaultValue(null)]
        public bool ReadOnly
        {
            // Write-only; goes straight to the text box, whose KeyDown still fires for Backspace
            // and Delete while read-only.
            set { txtProcedureName.ReadOnly = value; }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        [Description("判断是否有权限")]
        public string Purview
        {
            get
            {
                return _purview;
            }
            set
            {
                _purview = value;
            }
        }
        /// <summary>
        /// 查看权限属性 默认false 查看权限按钮事件属性
        /// </summary>
        [Description("查看权限属性"), DefaultValue(false)]
        public bool Ispurview { get; set; }

        public byte PurviewType { get; set; }

        /// <summary>
        /// 能否多选工序的属性。
        /// </summary>
        [Description("多选。"), DefaultValue(false)]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 是否启用权限功能。
        /// </summary>
        [Description("是否启用权限功能"), DefaultValue(false)]
        public bool IsEnablePurview { get; set; }

        /// <summary>
        /// 获取或者设定控件的工序类别。
        /// </summary>
        [Description("获取或者设定控件的工序类别。")]
        public string ModelType
        {
            get { return _modelType; }
            set { _modelType = value; }
        }

        /// <summary>
        /// Holds the last picker dialog so its selection can be read after ShowDialog and the
        /// dialog disposed before the next click builds another.
        /// </summary>
        private FormCommon.S_CMN_016 _frmProcedure;
        private string _modelType;
        /// <summary>
        /// Set only by single select or ProcedureID; multi-select fills _procedureIDS instead.
        /// </summary>
        private int? _procedureID;
        private string _purview;
        private string _procedureCode;
        private string _procedureName;
        private string _procedureIDS;
        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Subscribers go onto the inner button's Click, after btnSearch_Click, which
            // InitializeComponent attached first and which therefore runs before them.
            add { btnSearch.Click += value; }
            remove { btnSearch.Click -= value; }
        }

        private void dkProcedureSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// These keys are the only way to clear the read-only box; either one resets text, ID,
        /// code, name and IDs.
        /// </summary>
        private void txtProcedureName_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                ClearControl();
            }
        }

        /// <summary>
        /// 搜索按钮事件。
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }
            DialogResult ret;
            // The service is queried only while DataSource is null; afterwards the cached table is
            // reused for every click.
            if (DataSource == null)
            {
                //加载权限
                SearchProductionLineEntity entity = new SearchProductionLineEntity();
                // With permission checking on, a null _purview stops the click. A warning is
                // shown, W028 when Ispurview is set and W027 otherwise, with the control's Text as
                // caption, and no dialog opens. DataSource stays null, so the next click tries
                // again. Otherwise _purview is sent to the service as ProcuteLineIDS.
                if (IsEnablePurview)
                {
                    if (_purview == null)
                    {
                        //没有权限则给个提示
                        if (Ispurview)
                        {
                            MessageBox.Show(Messages.MSG_CMN_W028, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(Messages.MSG_CMN_W027, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return;
                    }
                    entity.ProcuteLineIDS = _purview;
                }
                DataSource = SystemModuleProxy.Service.GetProdureList(entity).Tables[0];
                // ModelType is spliced unchanged into a DataView IN filter, so it must be a list
                // the filter syntax accepts; for example "1,2" gives "ModelType in (1,2)". ToTable
                // keeps only the matching rows. This branch runs only while DataSource is null, so
                // changing ModelType later does not re-filter the cached table.
                if (!string.IsNullOrEmpty(ModelType))
                {
                    DataView dv = DataSource.DefaultView;
                    dv.RowFilter = "ModelType in (" + ModelType + ")";
                    DataSource = dv.ToTable();
                }
            }
            if (_frmProcedure != null)
            {
                // Each click builds a new dialog, so the previous instance is disposed first.
                _frmProcedure.Dispose();
                _frmProcedure = null;
            }
            if (SelectMore)
            {
                // The constructor argument sets the mode: 1 allows several rows, 0 a single row.
                _frmProcedure = new Client.Controls.FormCommon.S_CMN_016(1);
            }
            else { _frmProcedure = new Client.Controls.FormCommon.S_CMN_016(0); }
            _frmProcedure.DataSource = DataSource;
            ret = _frmProcedure.ShowDialog();
            // Cancel or any other non-OK result leaves the text and stored values as they were.
            if (ret.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    //产线信息窗体点击确定按钮并且选中产线后返回数据
                    _procedureCode = string.Empty;
                    _procedureName = string.Empty;
                    _procedureIDS = string.Empty;
                    // Rows whose Sel column is "1" are concatenated in table order, the first
                    // without and each later one after a comma. Rows with procedureID 4 and 9 give
                    // _procedureIDS "4,9", and the matching names appear joined in the text box.
                    // When the condition fails, the fields remain empty while the text box keeps
                    // its previous text.
                    if (_frmProcedure.ProductionLineRow != null || _frmProcedure.dataDT.Rows.Count>0)
                    {
                        for (int i = 0; i < _frmProcedure.dataDT.Rows.Count; i++)
                        {
                            if (_frmProcedure.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_procedureCode))
                                {
                                    _procedureCode = _frmProcedure.dataDT.Rows[i]["procedureCode"].ToString();
                                    _procedureName = _frmProcedure.dataDT.Rows[i]["procedureName"].ToString();
                                    _procedureIDS = _frmProcedure.dataDT.Rows[i]["procedureID"].ToString();
                                }
                                else
                                {
                                    _procedureCode = _procedureCode + "," + _frmProcedure.dataDT.Rows[i]["procedureCode"].ToString();
                                    _procedureName = _procedureName + "," + _frmProcedure.dataDT.Rows[i]["procedureName"].ToString();
                                    _procedureIDS = _procedureIDS + "," + _frmProcedure.dataDT.Rows[i]["procedureID"].ToString();
                                }
                            }
                        }
                        Text = _procedureName;
                    }
                   

                }
                else
                { 
                     //产线信息窗体点击确定按钮并且选中产线后返回数据
                    if(_frmProcedure.ProductionLineRow!=null)
                    {
                        // Fills the backing fields directly, so the ProcedureID setter and its
                        // DataSource lookup are skipped; the text box shows the name.
                        _procedureID = Convert.ToInt32(_frmProcedure.ProductionLineRow["procedureID"]);
                        _procedureCode = _frmProcedure.ProductionLineRow["procedureCode"].ToString();
                        _procedureName = _frmProcedure.ProductionLineRow["procedureName"].ToString();
                        Text = _frmProcedure.ProductionLineRow["procedureName"].ToString();
                    } 
                }
            }
        }

        /// <summary>
        /// Raised only when there are subscribers, passing the current text box text.
        /// </summary>
        private void txtProductionLineName_TextChanged(object sender, EventArgs e)
        {
            if (ProcedureValueChanged != null)
            {
                if (ProcedureValueChanged != null)
                {
                    ProcedureValueChanged(this, new TextChangeEventArgs(txtProcedureName.Text));
                }
            }
        }

        /// <summary>
        /// Emptying a non-empty text box raises TextChanged, so both change events report the clear
        /// before the fields are reset.
        /// </summary>
        public void ClearControl()
        {
            txtProcedureName.Text = string.Empty;
            _procedureID = null;
            _procedureName = string.Empty;
            _procedureCode = string.Empty;
            _procedureIDS = string.Empty;
        }

        /// <summary>
        /// Passes text box edits on as the UserControl's own TextChanged, matching the overridden
        /// Text property.
        /// </summary>
        private void txtProcedureName_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }



        /// <summary>
        /// 当前的工序选择器控件的值发生变化的时候触发。
        /// </summary>
        public event TextBoxChangedHandle ProcedureValueChanged;

        /// <summary>
        /// Height is forced to the button's height (21 from the designer); if that changes it,
        /// SizeChanged re-enters here once and finds nothing left to change. For Width 240, a
        /// 29-pixel label and a 21-pixel button, the text box starts at x 35 with width 240 - 21 -
        /// 41 = 178, the button at x 219 and the label at x 0. Each child is centered vertically by
        /// (Height - its height) / 2.
        /// </summary>
        protected void AdjustControl()
        {
            int btnSearchWidth = btnSearch.Visible ? btnSearch.Width : 0;
            Height = btnSearch.Height;
            txtProcedureName.Location = new Point(lblProcedureName.Width + 6, (Height - txtProcedureName.Height) / 2);
            txtProcedureName.Size = new Size(Width - btnSearch.Width - (lblProcedureName.Width + 12), Height);

            btnSearch.Location = new Point(Width - btnSearch.Width, (Height - btnSearch.Height) / 2);
            lblProcedureName.Location = new Point(0, (Height - lblProcedureName.Height) / 2);
            lblProcedureName.Size = new Size(lblProcedureName.Width, lblProcedureName.Height);
        }

        private bool _isEnabled = true;
        private DataTable _dataSource = null;
        private bool _isMustInput;
        private bool _IsOnlyShowValid = true;
    }
}
