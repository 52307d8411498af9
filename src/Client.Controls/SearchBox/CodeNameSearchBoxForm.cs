/*
 * Abstract search box form that filters data by code and name. A subclass supplies the rows
 * through GetData. QueryDataFromOther filters them with LIKE on both columns, adds an int SEL
 * column and binds the result to dgvSelected. SetConditions fills the condition boxes from the
 * caller's values and queries at once; LoadForm queries only when nothing has been bound yet. In
 * multi-select mode, KeepCheckedRows runs before each query and copies checked rows into
 * dgvChecked, keyed by the primary key column, so checks survive a new query.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.Library;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 按编码、名称查询的查询框画面（F_GoodsType 等的共通部分）
    /// </summary>
    public abstract class CodeNameSearchBoxForm : SearchBoxForm
    {
        #region 字段定义

        /// <summary>
        /// 编码列名
        /// </summary>
        private readonly string _codeMember;

        /// <summary>
        /// 名称列名
        /// </summary>
        private readonly string _nameMember;

        /// <summary>
        /// 主键列名
        /// </summary>
        private readonly string _pkMember;

        protected Label lblCode;
        protected Label lblName;
        protected TextBox txtCode;
        protected TextBox txtName;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="pkMember">主键列名（隐藏）</param>
        /// <param name="codeMember">编码列名</param>
        /// <param name="nameMember">名称列名</param>
        /// <param name="title">项目名（如“产品类别”）</param>
        protected CodeNameSearchBoxForm(string pkMember, string codeMember, string nameMember, string title)
        {
            _codeMember = codeMember;
            _nameMember = nameMember;
            _pkMember = pkMember;

            // The controls are created in code with fixed positions. The labels are the title plus
            // 编码 or 名称, so the title "产品类别" gives 产品类别编码.
            this.lblCode = new Label { Text = title + "编码", AutoSize = true, Location = new System.Drawing.Point(12, 22) };
            this.txtCode = new TextBox { Name = "txtCode", Location = new System.Drawing.Point(90, 18), Width = 120 };
            this.lblName = new Label { Text = title + "名称", AutoSize = true, Location = new System.Drawing.Point(225, 22) };
            this.txtName = new TextBox { Name = "txtName", Location = new System.Drawing.Point(303, 18), Width = 140 };
            this.grpQueryConditions.Controls.AddRange(new Control[] { this.lblCode, this.txtCode, this.lblName, this.txtName });
            // Both boxes share one handler, so Enter in either runs the query.
            this.txtCode.KeyDown += this.txtCondition_KeyDown;
            this.txtName.KeyDown += this.txtCondition_KeyDown;

            // 只显示下面定义的列（SetConditions 在画面显示之前就查询，早于 InitForm 关闭自动生成列）
            this.dgvSelected.AutoGenerateColumns = false;
            // The key column is hidden and uses its column name as header text.
            this.AddColumn(pkMember, pkMember, false);
            this.AddColumn(codeMember, title + "编码", true);
            this.AddColumn(nameMember, title + "名称", true);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 查询框传入的标志条件（只显示末端、生产工号等）
        /// </summary>
        protected bool ConditionFlag { get; private set; }

        #endregion

        #region 重写继承方法

        /// <summary>
        /// 设置查询条件并查询：(名称) 或 (编码, 名称)，最后可带一个 bool 标志
        /// </summary>
        public override void SetConditions(params object[] values)
        {
            // Strings are taken in order and other values are ignored. ("abc") sets only the name;
            // ("01","abc") sets code and name; a third string or a null element has no effect.
            string[] texts = values.OfType<string>().ToArray();
            if (texts.Length == 1)
            {
                this.txtName.Text = texts[0];
            }
            else if (texts.Length > 1)
            {
                this.txtCode.Text = texts[0];
                this.txtName.Text = texts[1];
            }
            // The last bool wins, so (true,"x",false) gives false. Without a bool, the earlier
            // flag stays.
            bool[] flags = values.OfType<bool>().ToArray();
            if (flags.Length > 0)
            {
                this.ConditionFlag = flags[flags.Length - 1];
            }
            // Queries even when no values are passed, using whatever the boxes already hold.
            this.QueryData();
        }

        /// <summary>
        /// 打开画面时还没有查询过（由查询按钮打开，不带条件）则查询全部
        /// </summary>
        protected override bool LoadForm()
        {
            // A form already queried through SetConditions before showing is not queried again.
            if (this.dgvSelected.DataSource == null)
            {
                this.QueryData();
            }
            return base.LoadForm();
        }

        /// <summary>
        /// 清空查询条件
        /// </summary>
        public override void ClearConditions()
        {
            // Only clears the boxes; no new query runs.
            this.txtCode.Clear();
            this.txtName.Clear();
        }

        /// <summary>
        /// 取得数据并按编码、名称过滤
        /// </summary>
        protected override bool QueryDataFromOther()
        {
            // Must run before rebinding, because it reads the table that is still bound.
            this.KeepCheckedRows();
            DataTable data = this.GetData();
            // Both conditions are always applied. For example, code "01" and an empty name give
            // "CD LIKE '%01%' AND NM LIKE '%%'".
            string filter = string.Format("{0} LIKE '%{1}%' AND {2} LIKE '%{3}%'",
                _codeMember, Utility.SelectFilterLike(this.txtCode.Text.Trim()),
                _nameMember, Utility.SelectFilterLike(this.txtName.Text.Trim()));
            // CurrentRows leaves out deleted rows. ToTable makes a new table, so adding SEL does
            // not change the table returned by GetData.
            DataTable table = new DataView(data, filter, null, DataViewRowState.CurrentRows).ToTable();
            // 多选的选择列 SEL 在绑定之前加上（Mono 的表格不绑定绑定之后才追加的列）
            if (!table.Columns.Contains("SEL"))
            {
                // An int SEL with default 0 gives every row an unchecked value; KeepCheckedRows
                // compares it as text, where 1 becomes "1".
                table.Columns.Add(new DataColumn("SEL", typeof(int)) { DefaultValue = 0 });
            }
            table.AcceptChanges();
            this.dgvSelected.DataSource = table;
            return true;
        }

        #endregion

        #region 保护方法

        /// <summary>
        /// 从服务器取得数据
        /// </summary>
        protected abstract DataTable GetData();

        /// <summary>
        /// 多选时，把上次查询结果中勾选的行移到下方的已选表格（dgvChecked），重新查询后仍保留，确定时一并返回
        /// </summary>
        private void KeepCheckedRows()
        {
            DataTable current = this.dgvSelected.DataSource as DataTable;
            // Nothing is kept in single select or before the first bind.
            if (!this.MultiSelect || current == null)
            {
                return;
            }
            this.dgvSelected.EndEdit();
            DataTable kept = this.dgvChecked.DataSource as DataTable;
            // On first use, the kept table takes the current schema, with a primary key on the key
            // column.
            if (kept == null)
            {
                kept = current.Clone();
                kept.PrimaryKey = new DataColumn[] { kept.Columns[_pkMember] };
                this.dgvChecked.DataSource = kept;
            }
            foreach (DataRow row in current.Rows)
            {
                // 按行取值（编辑中的勾选也算）；有主键时同一行只留一行
                if ("1".Equals(Convert.ToString(row["SEL"])))
                {
                    // With the primary key, LoadDataRow updates a row with the same key instead of
                    // adding it, so a row checked in two queries appears once.
                    kept.LoadDataRow(row.ItemArray, true);
                }
            }
        }

        /// <summary>
        /// 追加一个结果列
        /// </summary>
        protected void AddColumn(string dataPropertyName, string headerText, bool visible)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = dataPropertyName;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.Visible = visible;
            column.ReadOnly = true;
            // Every result column gets the same fixed width of 120.
            column.Width = 120;
            this.dgvSelected.Columns.Add(column);
        }

        #endregion

        #region 控件事件

        private void txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode matches Enter whatever modifiers are held.
            if (e.KeyCode == Keys.Enter)
            {
                this.QueryData();
            }
        }

        #endregion
    }
}
