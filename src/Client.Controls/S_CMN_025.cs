/*
 * Lets the user pick rows from a defect list, either many at once through a check column or a
 * single row. Load fills the type combo and, if a code was passed in, runs Search at once. Search
 * fetches the data once into _dataSource, then each run filters that cached table with the
 * expression from GetFilterExpression and binds a copy to the grid. The OK button, the Enter key
 * and a cell double-click all go through Commit. Commit hands the result back through dataDT or
 * ProductionLineRow, depending on whether the Sel column is visible.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.Proxys;


namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 公共缺陷
    /// </summary>
    public partial class S_CMN_025 : FormBase
    {
        /// <summary>
        ///选择的数据集
        /// </summary>
        private DataTable _dataSource;
        private DataRow _jobsRow;
        /// <summary>
        /// 工序行
        /// </summary>
        private DataRow _productionLineRow;

        /// <summary>
        /// Set by Commit in multi-select mode to the whole table bound to the grid, unchecked rows
        /// included, so the caller must read the Sel column to tell which rows were picked.
        /// </summary>
        private DataTable _dataDT = null;

        public DataTable dataDT
        {
            set { _dataDT = value; }
            get { return _dataDT; }
        }
     
        /// <summary>
        /// 工序行
        /// </summary>
        public DataRow ProductionLineRow
        {
            // Set by Commit in single-select mode to the data row under the grid's current cell.
            set { _productionLineRow = value; }
            get { return _productionLineRow; }
        }

        /// <summary>
        /// 工序选择结果集
        /// </summary>
        public DataTable SelTable { get; set; }

        /// <summary>
        /// 传缺陷编码
        /// </summary>
        public string SetDefectFineCodeCode { get; set; }
        /// <summary>
        /// The designer leaves the Sel column and chkChooseAll visible, so a form built this way
        /// takes the multi-select path in Commit.
        /// </summary>
        public S_CMN_025()
        {
            InitializeComponent();

            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }

        public S_CMN_025(int flag)
        {
            InitializeComponent();
            // Only a flag of 1 keeps the check column and the select-all box; any other value
            // hides both, and Commit then returns the single current row instead.
            if (flag == 1)
            {
                this.Sel.Visible = true;
                this.chkChooseAll.Visible = true;
            }
            else
            {
                this.Sel.Visible = false;
                this.chkChooseAll.Visible = false;
            }
            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }


        /// <summary>
        /// The code goes into the property as well, because Load overwrites the text box from
        /// SetDefectFineCodeCode and searches only when that value is non-empty.
        /// </summary>
        public S_CMN_025(string DefectFineCode)
        {
            InitializeComponent();
            this.txtDefectCode.Text = DefectFineCode;
            SetDefectFineCodeCode = DefectFineCode;
            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }

        /// <summary>
        /// 获取或者设定画面的数据源。
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            set { _dataSource = value; }
            get { return _dataSource; }
        }

        public DataRow JobsRow
        {
            set { _jobsRow = value; }
            get { return _jobsRow; }
        }

        /// <summary>
        /// 加载时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void S_CMN_024_Load(object sender, EventArgs e)
        {
            try
            {
 
                //绑定缺陷类型
               DataSet dataset = SystemModuleProxy.Service.GetAllDefectTypeInfo();
               // Only type rows with valueflag=1 are kept, and ToTable makes a separate copy so
               // that the blank row inserted next does not touch the service's table.
               DataView dataViewTypeName = dataset.Tables[0].DefaultView;
               dataViewTypeName.RowFilter = "valueflag=1";
               DataTable dataTableTypeName = dataViewTypeName.ToTable();
               DataRow dataRow = dataTableTypeName.NewRow();
               // The blank first row gives the combo an empty choice, whose empty Text makes
               // GetFilterExpression skip the type condition.
               dataTableTypeName.Rows.InsertAt(dataRow, 0);
               cboDEFECTTYPENAME.ValueMember = "DefectTypeID";
               cboDEFECTTYPENAME.DisplayMember = "DefectTypeName";
               cboDEFECTTYPENAME.DataSource = dataTableTypeName;
                // 设定DataGridView手动添加数据
                dgvJobs.AutoGenerateColumns = false;
                // With the other constructors this property is null, so the code box starts empty
                // and no search runs on load.
                txtDefectCode.Text = SetDefectFineCodeCode;


               if (!string.IsNullOrEmpty(txtDefectCode.Text))
               { 
                 Search(); 
               }

            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 点击查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 按下Ctrl+C快捷键复制已选择的内容到Windows剪贴板，
        /// 按下回车键时提交。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C copies the current cell's displayed value only when it is non-empty;
                // Enter submits the current selection through Commit.
                if (e.KeyData == (Keys.C | Keys.Control))
                // 当按下Ctrl+C快捷键时,复制选择的内容到Windows剪贴板。
                {
                    if (dgvJobs.CurrentRow != null && !string.IsNullOrEmpty(Convert.ToString(dgvJobs.CurrentRow.Cells[dgvJobs.CurrentCell.ColumnIndex].EditedFormattedValue)))
                        Clipboard.SetText(Convert.ToString(dgvJobs.CurrentRow.Cells[dgvJobs.CurrentCell.ColumnIndex].EditedFormattedValue));
                }
                else if (e.KeyData == Keys.Return)
                {
                    Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Commit();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly so the caller can tell this apart from a submit made through
            // Commit.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 双击时确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrganization_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header cells report an index of -1, so double-clicking a row or column header
                // does not submit.
                if (-1 < e.RowIndex && -1 < e.ColumnIndex)
                {
                    Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes a bool into every row's Sel cell, on the table copy that Search bound to
                // the grid.
                for (int i = 0; i < dgvJobs.Rows.Count; i++)
                {
                    dgvJobs.Rows[i].Cells["Sel"].Value = chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void Search()
        {
            // Unbinds first, so when nothing can be loaded the grid is empty and the RowCount
            // check below reports no result.
            this.dgvJobs.DataSource = null;
           // The service is queried only while nothing is cached. A table the caller supplied
           // through DataSource is used as is, and later searches reuse the first result.
           if (_dataSource == null)
            {
               DataSet dataset =
                                    (DataSet)
                                    DoAsync(() => 
                                        SystemModuleProxy.Service.GetDefectData((byte) 1));
               // If the result is empty, _dataSource stays null, so the next Search queries the
               // service again.
               if (dataset != null && dataset.Tables.Count > 0 &&
     dataset.Tables[0].Rows.Count > 0)
               {
                   dataset.Tables[0].DefaultView.RowFilter = "valueflag =1";
                   _dataSource = dataset.Tables[0].DefaultView.ToTable();
               }
            }

            // 对数据集进行过滤后再展示
            if (_dataSource != null)
            {
                _dataSource.DefaultView.RowFilter = GetFilterExpression();
                // The filtered view is copied with ToTable before binding, so checking Sel in the
                // grid never writes back into the cached _dataSource.
                dgvJobs.DataSource = _dataSource.DefaultView.ToTable();
                this.dgvJobs.Focus();
            }

            // With zero rows the OK button is disabled and focus returns to the code box. Enter
            // and double-click still reach Commit, but with no current cell it sets no result.
            if (dgvJobs.RowCount <= 0)
            {
                MessageBox.Show(ControlsTips.DK_SearchBox_NoResult, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDefectCode.Focus();
                btnOK.Enabled = false;
            }
            else
                btnOK.Enabled = true;
        }
        
        /// <summary>
        /// 提交
        /// </summary>
        private void Commit()
        {
            try
            {
                // Sel's visibility, fixed by the constructor, decides whether the whole grid table
                // or just one row is returned.
                if (this.Sel.Visible)
                {
                    if (dgvJobs.CurrentCell != null)
                    {
                        dataDT = (DataTable)this.dgvJobs.DataSource;
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    if (dgvJobs.CurrentCell != null)
                    {
                        ProductionLineRow = dgvJobs.GetDataRow(dgvJobs.CurrentCell.RowIndex);
                        DialogResult = DialogResult.OK;
                    }
                }
                // The form closes even when there is no current cell; DialogResult is then never
                // set to OK, so the caller gets no selection.
                this.Close();
            }
            catch (Exception ex)
            {
                // The exception is passed up to the calling event handler, which hands it to
                // ExceptionManager.
                throw (ex);
            }
        }

        /// <summary>
        /// 获取数据集过滤条件
        /// </summary>
        /// <returns></returns>
        private string GetFilterExpression()
        {
            StringBuilder dataviewRowFilter = new StringBuilder();
            // The leading 1=1 lets each condition be added with " AND". For example, code "AB", an
            // empty name and a type value of 3 give "(1=1 AND DefectCode LIKE '%AB%' AND
            // DefectName LIKE '%%' AND DEFECTTYPEID = 3)".
            dataviewRowFilter.Append("(1=1");
            // 如果编码或名称不为空输入
            if (!string.IsNullOrEmpty(txtDefectCode.Text) || !string.IsNullOrEmpty(txtDefectName.Text))
            {
                // Code and name are added together whenever either one is filled in, so the empty
                // one becomes LIKE '%%'. Each value is trimmed and passed through
                // Utility.SelectFilterLike before it is placed in quotes.
                dataviewRowFilter.Append(string.Format(" AND DefectCode LIKE '%{0}%'", Utility.SelectFilterLike(txtDefectCode.Text.Trim())));
                dataviewRowFilter.Append(string.Format(" AND DefectName LIKE '%{0}%'", Utility.SelectFilterLike(txtDefectName.Text.Trim())));
            }

            //缺陷类别
            if (!string.IsNullOrEmpty(cboDEFECTTYPENAME.Text))
            {
                // The selected value is inserted without quotes, which matches DEFECTTYPEID as a
                // number.
                dataviewRowFilter.Append(string.Format(" AND DEFECTTYPEID = {0}", cboDEFECTTYPENAME.SelectedValue));
            }

            //备注
            if (!string.IsNullOrWhiteSpace(txtREMARKS.Text))
            {
                // Unlike code and name, remarks made only of whitespace add no condition at all.
                dataviewRowFilter.Append(string.Format(" AND REMARKS LIKE '%{0}%'", Utility.SelectFilterLike(txtREMARKS.Text.Trim())));
            }
            dataviewRowFilter.Append(")");
            return dataviewRowFilter.ToString();
        }

        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            txtDefectCode.Clear();
            txtDefectName.Clear();
            txtREMARKS.Clear();
            // Index -1 empties the combo's Text, which drops the type condition on the next
            // search; the grid itself is not searched again here.
            cboDEFECTTYPENAME.SelectedIndex = -1;
        }
    }
}
