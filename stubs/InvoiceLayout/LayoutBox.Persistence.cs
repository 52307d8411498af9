// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局的保存/读取（UTF-8 XML）、剪贴板内容、属性对话框、背景和纸张设置。格式：
//   <Layout Version="1" Width="mm" Height="mm" NextID="n">
//     <Background BackColor=".." Image="base64 PNG"/>
//     <Item Type="(int)ItemType" ID="n" Left=".." Top=".." …项目每个可写的公开属性（TypeConverter 的不变文化文字）…>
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
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    public partial class LayoutBox
    {
        /// <summary>背景设置</summary>
        private readonly LayoutBackground _background;

        /// <summary>把纸张、背景和全部项目写成字节</summary>
        public byte[] WriteLayout()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Layout"));
            root.SetAttribute("Version", "1");
            root.SetAttribute("Width", _paperWidth.ToString("R", CultureInfo.InvariantCulture));
            root.SetAttribute("Height", _paperHeight.ToString("R", CultureInfo.InvariantCulture));
            root.SetAttribute("NextID", _nextId.ToString(CultureInfo.InvariantCulture));
            WriteProperties((XmlElement)root.AppendChild(doc.CreateElement("Background")), _background);
            foreach (LayoutItem item in _items)
                root.AppendChild(WriteItem(doc, item));
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>从 WriteLayout 写的字节重建纸张、背景和项目（项目ID不变），Dirty = false</summary>
        /// <returns>成功与否（失败时布局不变）</returns>
        public bool ReadLayout(byte[] data)
        {
            if (null == data || 0 == data.Length)
                return false;
            XmlElement root;
            List<LayoutItem> items;
            LayoutBackground background = new LayoutBackground(null);
            try
            {
                XmlDocument doc = new XmlDocument();
                using (MemoryStream ms = new MemoryStream(data))
                    doc.Load(ms);
                root = doc.DocumentElement;
                if ("Layout" != root?.Name)
                    return false;
                items = ReadItems(root);
                if (null != root["Background"])
                    ReadProperties(root["Background"], background);
            }
            catch (Exception ex) when (IsBadData(ex))
            {
                return false;
            }

            bool hadSelection = 0 < _selected.Count;
            _items.ForEach(i => i.Owner = null);
            _items.Clear();
            _selected.Clear();
            _paperWidth = ParseFloat(root.GetAttribute("Width"), 210f);
            _paperHeight = ParseFloat(root.GetAttribute("Height"), 297f);
            _background.BackColor = background.BackColor;
            _background.Image = background.Image;
            foreach (LayoutItem item in items)
            {
                item.Owner = this;
                _items.Add(item);
            }
            int maxId = items.Select(i => i.ID).Concat(items.OfType<GridItem>().SelectMany(g => g.Columns).Select(c => c.ID)).DefaultIfEmpty(0).Max();
            int.TryParse(root.GetAttribute("NextID"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int nextId);
            _nextId = Math.Max(nextId, maxId + 1);
            _currentPage = 1;
            _dirty = false;
            UpdateScroll();
            Invalidate();
            PaperSizeChanged?.Invoke(this, EventArgs.Empty);
            if (hadSelection)
                OnSelectionChanged(false);
            return true;
        }

        /// <summary>把当前状态当作已保存（Dirty = false）</summary>
        public void AcceptChange() => _dirty = false;

        /// <summary>剪贴板用：项目写成 XML 文字</summary>
        private static string SerializeItems(IEnumerable<LayoutItem> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Items"));
            foreach (LayoutItem item in items)
                root.AppendChild(WriteItem(doc, item));
            return doc.OuterXml;
        }

        /// <summary>剪贴板用：从 XML 文字读项目（不属于任何布局框；读不了时为空）</summary>
        private static List<LayoutItem> DeserializeItems(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return ReadItems(doc.DocumentElement);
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
            foreach (GridItemColumn column in (item as GridItem)?.Columns ?? Enumerable.Empty<GridItemColumn>())
            {
                XmlElement child = (XmlElement)element.AppendChild(doc.CreateElement("Column"));
                child.SetAttribute("ID", column.ID.ToString(CultureInfo.InvariantCulture));
                WriteProperties(child, column);
            }
            return element;
        }

        /// <summary>读 parent 下的全部 Item</summary>
        private static List<LayoutItem> ReadItems(XmlElement parent)
        {
            List<LayoutItem> items = new List<LayoutItem>();
            foreach (XmlElement element in parent.ChildNodes.OfType<XmlElement>().Where(e => "Item" == e.Name))
            {
                LayoutItem item = CreateItem((ItemType)int.Parse(element.GetAttribute("Type"), CultureInfo.InvariantCulture));
                item.ID = int.Parse(element.GetAttribute("ID"), CultureInfo.InvariantCulture);
                ReadProperties(element, item);
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>().Where(e => "Column" == e.Name && item is GridItem))
                {
                    GridItemColumn column = new GridItemColumn { ID = int.Parse(child.GetAttribute("ID"), CultureInfo.InvariantCulture) };
                    ReadProperties(child, column);
                    ((GridItem)item).Columns.Add(column);
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>把对象的可写公开属性写成 XML 属性（Image 写成 base64 PNG，枚举写成整数）</summary>
        private static void WriteProperties(XmlElement element, object obj)
        {
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(obj))
            {
                object value = p.IsReadOnly ? null : p.GetValue(obj);
                if (value is Image image)
                {
                    using (MemoryStream ms = new MemoryStream())
                    using (Bitmap bitmap = new Bitmap(image))
                    {
                        bitmap.Save(ms, ImageFormat.Png);
                        element.SetAttribute(p.Name, Convert.ToBase64String(ms.ToArray()));
                    }
                }
                else if (value is float f)
                    element.SetAttribute(p.Name, f.ToString("R", CultureInfo.InvariantCulture));
                else if (value is Enum)
                    element.SetAttribute(p.Name, Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                else if (null != value)
                    element.SetAttribute(p.Name, p.Converter.ConvertToInvariantString(value));
            }
        }

        /// <summary>把 XML 属性读回对象的同名属性</summary>
        private static void ReadProperties(XmlElement element, object obj)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            foreach (XmlAttribute attribute in element.Attributes)
            {
                PropertyDescriptor p = properties.Find(attribute.Name, false);
                if (null == p || p.IsReadOnly)
                    continue;
                if (typeof(Image) == p.PropertyType)
                {
                    using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(attribute.Value)))
                    using (Image image = Image.FromStream(ms))
                        p.SetValue(obj, new Bitmap(image));
                }
                else if (p.PropertyType.IsEnum)
                    p.SetValue(obj, Enum.ToObject(p.PropertyType, int.Parse(attribute.Value, CultureInfo.InvariantCulture)));
                else
                    p.SetValue(obj, p.Converter.ConvertFromInvariantString(attribute.Value));
            }
        }

        /// <summary>数据不对时的异常</summary>
        private static bool IsBadData(Exception ex) => ex is XmlException || ex is FormatException || ex is OverflowException
            || ex is ArgumentException || ex is NotSupportedException || ex is TargetInvocationException;

        private static float ParseFloat(string text, float defaultValue)
            => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) && 0f < value ? value : defaultValue;

        /// <summary>显示纸张设置对话框（宽、高 mm）</summary>
        public void ShowPaperPropertyDialog() => ShowPropertyDialog(this, "纸张设置", new LayoutPaperSetting(this));

        /// <summary>显示背景设置对话框（背景色、背景图片）</summary>
        public void ShowBackgroundSettingDialog() => ShowPropertyDialog(this, "背景设置", _background);

        /// <summary>显示选中项目（第一个）的属性对话框</summary>
        public void ShowItemPropertyDialog()
        {
            if (0 < _selected.Count)
                ShowPropertyDialog(this, "项目属性", _selected[0]);
        }

        /// <summary>模态的属性编辑对话框（PropertyGrid，修改立即生效）</summary>
        internal static void ShowPropertyDialog(Control owner, string title, object target)
        {
            using (Form form = new Form { Text = title, Size = new Size(400, 500), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false, MaximizeBox = false })
            using (PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, SelectedObject = target })
            using (Button button = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK })
            {
                form.Controls.Add(grid);
                form.Controls.Add(button);
                form.AcceptButton = button;
                Form parent = owner?.FindForm();
                form.ShowDialog(null != parent && parent.Visible ? parent : null);
            }
            owner?.Invalidate();
        }
    }

    /// <summary>背景设置（保存在布局里；打印时按 PrintBackground 画）</summary>
    internal sealed class LayoutBackground
    {
        private readonly LayoutBox _owner;
        private Color _backColor = Color.White;
        private Image _image;

        /// <param name="owner">变更时通知的布局框（可为 null）</param>
        public LayoutBackground(LayoutBox owner)
        {
            _owner = owner;
        }

        /// <summary>背景色</summary>
        public Color BackColor { get => _backColor; set { _backColor = value; _owner?.MarkDirty(); } }
        /// <summary>背景图片（拉伸到纸张大小）</summary>
        public Image Image { get => _image; set { _image = value; _owner?.MarkDirty(); } }

        public void Draw(Graphics g, float width, float height)
        {
            using (Brush brush = new SolidBrush(_backColor))
                g.FillRectangle(brush, 0f, 0f, width, height);
            if (null != _image)
                g.DrawImage(_image, 0f, 0f, width, height);
        }
    }

    /// <summary>纸张设置（纸张对话框用）</summary>
    internal sealed class LayoutPaperSetting
    {
        private readonly LayoutBox _owner;

        public LayoutPaperSetting(LayoutBox owner)
        {
            _owner = owner;
        }

        /// <summary>纸张宽（mm）</summary>
        [DisplayName("宽(mm)")]
        public float Width { get => _owner.PaperWidth; set => _owner.SetPaperAreaSize(value, _owner.PaperHeight); }
        /// <summary>纸张高（mm）</summary>
        [DisplayName("高(mm)")]
        public float Height { get => _owner.PaperHeight; set => _owner.SetPaperAreaSize(_owner.PaperWidth, value); }
    }
}
