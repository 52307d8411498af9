/*
 * A combo box limited to its list, whose items are drawn by DrawItemText and whose selection can
 * be left empty. Binding a data source, pressing Delete or Backspace, or assigning a null or empty
 * SelectedValue all set SelectedIndex to -1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Basics.BaseControls
{
    /// <summary>
    /// 下拉选择框
    /// </summary>
    public class C_TXT_DropDownList : ComboBox
    {
        public C_TXT_DropDownList()
        {
            // DropDownList rules out free text; OwnerDrawFixed makes DrawItem fire for each item,
            // and DrawItemText handles it.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += DrawItemText;
        }

        /// <summary>
        /// 绘制下拉项的文本（Mono 不绘制字体大于默认字体的下拉项）
        /// </summary>
        internal static void DrawItemText(object sender, DrawItemEventArgs e)
        {
            // DrawItemText is internal and static so other ComboBox instances in the assembly can
            // attach it; it assumes only that sender is a ComboBox.
            ComboBox combo = (ComboBox)sender;
            e.DrawBackground();
            // Index is -1 when the edit area is drawn with nothing selected, and then only the
            // background and focus rectangle are painted. GetItemText applies DisplayMember to
            // bound items.
            if (e.Index >= 0 && e.Index < combo.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, combo.GetItemText(combo.Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }

        public C_TXT_DropDownList(IContainer container)
            : this()
        {
            // this() runs first, so the owner-draw setup is in place before the container takes
            // the control.
            container.Add(this);
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// 输入错误时的提示信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 是否设置位置
        /// </summary>
        public bool IsSetPosition { get; set; }

        /// <summary>
        /// 提示背景色
        /// </summary>
        public Color PromptBackColor { get; set; }

        /// <summary>
        /// 提示前景色
        /// </summary>
        public Color PromptForeColor { get; set; }

        /// <summary>
        /// 绑定数据源后不选择任何项（没有选择即没有条件）
        /// </summary>
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            // The base call runs first, so the reset to -1 comes after any selection the binding
            // makes.
            base.OnDataSourceChanged(e);
            this.SelectedIndex = -1;
        }

        /// <summary>
        /// Delete、Backspace 键清除选择
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.SelectedIndex = -1;
                // Handled is set before the base call, so KeyDown subscribers see the key as
                // already handled.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 选中的值（没有数据源或值为空时清除选择）
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            // This member hides rather than overrides, so the clearing rule applies only through a
            // C_TXT_DropDownList reference; code holding a plain ComboBox reference reaches the
            // base setter directly.
            set
            {
                // Only the string "" counts as empty here; every other value is passed to the base
                // setter.
                if (this.DataSource == null || string.IsNullOrEmpty(this.ValueMember)
                    || value == null || "".Equals(value))
                {
                    this.SelectedIndex = -1;
                }
                else
                {
                    base.SelectedValue = value;
                }
            }
        }
    }
}
