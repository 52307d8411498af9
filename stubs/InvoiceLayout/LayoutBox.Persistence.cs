// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局的保存/读取（UTF-8 XML）、剪贴板内容、属性对话框、背景和纸张设置。
//   <Layout Version="1" Width="mm" Height="mm" NextID="n">
//     <Background BackColor=".." Image="base64 PNG"/>
//     <Item Type="(int)ItemType" ID="n" Left=".." Top=".." …每个可写的公开属性…>
//       <Column ID="n" Name=".." HeaderText=".." …/>   （表格的列）
//     </Item> …
//   </Layout>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    public partial class LayoutBox
    {
        /// <summary>背景设置</summary>
        private readonly LayoutBackground _background;

        #region 保存和读取

        /// <summary>
        /// 把纸张、背景和全部项目写成字节
        /// </summary>
        public byte[] WriteLayout()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            root.SetAttribute("Version", "1");
            root.SetAttribute("Width", _paperWidth.ToString("R", CultureInfo.InvariantCulture));
            root.SetAttribute("Height", _paperHeight.ToString("R", CultureInfo.InvariantCulture));
            root.SetAttribute("NextID", _nextId.ToString(CultureInfo.InvariantCulture));
            XmlElement background = doc.CreateElement("Background");
            WriteProperties(background, _background);
            root.AppendChild(background);
            foreach (LayoutItem item in _items)
                root.AppendChild(WriteItem(doc, item));
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 从 WriteLayout 写的字节重建布局（项目ID不变）
        /// </summary>
        /// <returns>读取成功与否（失败时布局不变）</returns>
        public bool ReadLayout(byte[] data)
        {
            if (null == data || 0 == data.Length)
                return false;
            XmlElement root;
            List<LayoutItem> items;
            try
            {
                XmlDocument doc = new XmlDocument();
                using (MemoryStream ms = new MemoryStream(data))
                    doc.Load(ms);
                root = doc.DocumentElement;
                if (null == root || "Layout" != root.Name)
                    return false;
                items = root.ChildNodes.OfType<XmlElement>().Where(e => "Item" == e.Name).Select(ReadItem).ToList();
            }
            catch (Exception ex) when (IsBadData(ex))
            {
                return false;
            }

            bool hadSelection = 0 < _selected.Count;
            foreach (LayoutItem item in _items)
                item.Owner = null;
            _items.Clear();
            _selected.Clear();
            _paperWidth = ParseFloat(root.GetAttribute("Width"), 210f);
            _paperHeight = ParseFloat(root.GetAttribute("Height"), 297f);
            _background.Reset();
            XmlElement background = root["Background"];
            if (null != background)
                ReadProperties(background, _background);
            foreach (LayoutItem item in items)
            {
                item.Owner = this;
                _items.Add(item);
            }
            int maxId = items.Select(i => i.ID)
                .Concat(items.OfType<GridItem>().SelectMany(g => g.Columns).Select(c => c.ID))
                .DefaultIfEmpty(0).Max();
            int nextId;
            int.TryParse(root.GetAttribute("NextID"), NumberStyles.Integer, CultureInfo.InvariantCulture, out nextId);
            _nextId = Math.Max(nextId, maxId + 1);
            _currentPage = 1;
            _dirty = false;
            UpdateScroll();
            Invalidate();
            if (null != PaperSizeChanged)
                PaperSizeChanged(this, EventArgs.Empty);
            if (hadSelection)
                OnSelectionChanged(false);
            return true;
        }

        /// <summary>
        /// 把当前状态当作已保存（Dirty = false）
        /// </summary>
        public void AcceptChange()
        {
            _dirty = false;
        }

        /// <summary>剪贴板用：项目写成 XML 文字</summary>
        private static string SerializeItems(IEnumerable<LayoutItem> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Items");
            doc.AppendChild(root);
            foreach (LayoutItem item in items)
                root.AppendChild(WriteItem(doc, item));
            return doc.OuterXml;
        }

        /// <summary>剪贴板用：从 XML 文字读项目（不属于任何布局框）</summary>
        private static List<LayoutItem> DeserializeItems(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => "Item" == e.Name).Select(ReadItem).ToList();
            }
            catch (Exception ex) when (IsBadData(ex))
            {
                return new List<LayoutItem>();
            }
        }

        private static XmlElement WriteItem(XmlDocument doc, LayoutItem item)
        {
            XmlElement element = doc.CreateElement("Item");
            element.SetAttribute("Type", ((int)item.ItemType).ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("ID", item.ID.ToString(CultureInfo.InvariantCulture));
            WriteProperties(element, item);
            GridItem grid = item as GridItem;
            if (null != grid)
            {
                foreach (GridItemColumn column in grid.Columns)
                {
                    XmlElement child = doc.CreateElement("Column");
                    child.SetAttribute("ID", column.ID.ToString(CultureInfo.InvariantCulture));
                    WriteProperties(child, column);
                    element.AppendChild(child);
                }
            }
            return element;
        }

        private static LayoutItem ReadItem(XmlElement element)
        {
            LayoutItem item = CreateItem((ItemType)int.Parse(element.GetAttribute("Type"), CultureInfo.InvariantCulture));
            item.ID = int.Parse(element.GetAttribute("ID"), CultureInfo.InvariantCulture);
            ReadProperties(element, item);
            GridItem grid = item as GridItem;
            if (null != grid)
            {
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>().Where(e => "Column" == e.Name))
                {
                    GridItemColumn column = new GridItemColumn();
                    column.ID = int.Parse(child.GetAttribute("ID"), CultureInfo.InvariantCulture);
                    ReadProperties(child, column);
                    grid.Columns.Add(column);
                }
            }
            return item;
        }

        /// <summary>把对象的可写公开属性写成属性（Image 写成 base64 PNG）</summary>
        private static void WriteProperties(XmlElement element, object obj)
        {
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(obj))
            {
                if (p.IsReadOnly)
                    continue;
                object value = p.GetValue(obj);
                if (null == value)
                    continue;
                string text;
                if (value is Image)
                {
                    using (MemoryStream ms = new MemoryStream())
                    using (Bitmap bitmap = new Bitmap((Image)value))
                    {
                        bitmap.Save(ms, ImageFormat.Png);
                        text = Convert.ToBase64String(ms.ToArray());
                    }
                }
                else if (value is float)
                    text = ((float)value).ToString("R", CultureInfo.InvariantCulture);
                else if (value is Enum)
                    text = Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                else
                    text = p.Converter.ConvertToInvariantString(value);
                element.SetAttribute(p.Name, text);
            }
        }

        /// <summary>把属性读回对象的同名属性</summary>
        private static void ReadProperties(XmlElement element, object obj)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            foreach (XmlAttribute attribute in element.Attributes)
            {
                PropertyDescriptor p = properties.Find(attribute.Name, false);
                if (null == p || p.IsReadOnly)
                    continue;
                object value;
                if (typeof(Image) == p.PropertyType)
                {
                    using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(attribute.Value)))
                    using (Image image = Image.FromStream(ms))
                        value = new Bitmap(image);
                }
                else if (p.PropertyType.IsEnum)
                    value = Enum.ToObject(p.PropertyType, int.Parse(attribute.Value, CultureInfo.InvariantCulture));
                else
                    value = p.Converter.ConvertFromInvariantString(attribute.Value);
                p.SetValue(obj, value);
            }
        }

        /// <summary>读取失败的异常（数据不对）</summary>
        private static bool IsBadData(Exception ex)
        {
            return ex is XmlException || ex is FormatException || ex is OverflowException || ex is ArgumentException
                || ex is NotSupportedException || ex is System.Reflection.TargetInvocationException;
        }

        /// <summary>背景等变更：标记已变更并重画</summary>
        internal void MarkDirty()
        {
            _dirty = true;
            Invalidate();
        }

        private static float ParseFloat(string text, float defaultValue)
        {
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && 0f < value ? value : defaultValue;
        }

        #endregion

        #region 对话框

        /// <summary>
        /// 显示纸张设置对话框（宽、高 mm）
        /// </summary>
        public void ShowPaperPropertyDialog()
        {
            ShowPropertyDialog(this, "纸张设置", new LayoutPaperSetting(this));
        }

        /// <summary>
        /// 显示背景设置对话框（背景色、背景图片）
        /// </summary>
        public void ShowBackgroundSettingDialog()
        {
            ShowPropertyDialog(this, "背景设置", _background);
        }

        /// <summary>
        /// 显示选中项目（第一个）的属性对话框
        /// </summary>
        public void ShowItemPropertyDialog()
        {
            if (0 < _selected.Count)
                ShowPropertyDialog(this, "项目属性", _selected[0]);
        }

        /// <summary>显示属性编辑对话框（PropertyGrid，修改立即生效）</summary>
        internal static void ShowPropertyDialog(Control owner, string title, object target)
        {
            using (Form form = new Form())
            using (PropertyGrid grid = new PropertyGrid())
            using (Button button = new Button())
            {
                form.Text = title;
                form.Size = new Size(400, 500);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                grid.Dock = DockStyle.Fill;
                grid.ToolbarVisible = false;
                grid.SelectedObject = target;
                button.Text = "确定";
                button.Dock = DockStyle.Bottom;
                button.DialogResult = DialogResult.OK;
                form.Controls.Add(grid);
                form.Controls.Add(button);
                form.AcceptButton = button;
                Form parent = null != owner ? owner.FindForm() : null;
                form.ShowDialog(null != parent && parent.Visible ? parent : null);
            }
            if (null != owner)
                owner.Invalidate();
        }

        #endregion
    }

    /// <summary>
    /// 背景设置（保存在布局里；打印时按 PrintBackground 画）
    /// </summary>
    internal sealed class LayoutBackground
    {
        private readonly LayoutBox _owner;
        private Color _backColor = Color.White;
        private Image _image;

        public LayoutBackground(LayoutBox owner)
        {
            _owner = owner;
        }

        /// <summary>背景色</summary>
        public Color BackColor { get { return _backColor; } set { _backColor = value; Changed(); } }

        /// <summary>背景图片（拉伸到纸张大小）</summary>
        public Image Image { get { return _image; } set { _image = value; Changed(); } }

        public void Reset()
        {
            _backColor = Color.White;
            _image = null;
        }

        public void Draw(Graphics g, float width, float height)
        {
            using (Brush brush = new SolidBrush(_backColor))
                g.FillRectangle(brush, 0f, 0f, width, height);
            if (null != _image)
                g.DrawImage(_image, 0f, 0f, width, height);
        }

        private void Changed()
        {
            _owner.MarkDirty();
        }
    }

    /// <summary>
    /// 纸张设置（纸张对话框用）
    /// </summary>
    internal sealed class LayoutPaperSetting
    {
        private readonly LayoutBox _owner;

        public LayoutPaperSetting(LayoutBox owner)
        {
            _owner = owner;
        }

        /// <summary>纸张宽（mm）</summary>
        [DisplayName("宽(mm)")]
        public float Width { get { return _owner.PaperWidth; } set { _owner.SetPaperAreaSize(value, _owner.PaperHeight); } }

        /// <summary>纸张高（mm）</summary>
        [DisplayName("高(mm)")]
        public float Height { get { return _owner.PaperHeight; } set { _owner.SetPaperAreaSize(_owner.PaperWidth, value); } }
    }
}
