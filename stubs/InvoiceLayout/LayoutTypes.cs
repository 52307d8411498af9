// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 枚举、事件参数和委托。两个画面系列（条码 F_MST_0120xx / 模具标签 F_MST_0130xx）的写法是同一枚举的成员，作用相同者值相同。
using System;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    /// <summary>布局框的模式</summary>
    public enum LayoutMode
    {
        /// <summary>编辑（可编辑的设计面）；EDIT 是模具标签系列的写法</summary>
        Edit = 0, EDIT = Edit,
        /// <summary>设计中（可编辑的设计面）；DESIGN 是模具标签系列的写法</summary>
        Designing = 1, DESIGN = Designing,
        /// <summary>格式输出：用 DataSource 的数据显示（只读）；Preview 是模具标签系列的写法</summary>
        FormatOutput = 2, Preview = FormatOutput,
        /// <summary>设计样式预览：显示 DisplayValue 样本（只读）</summary>
        Design = 3,
        /// <summary>只用于打印：用 DataSource 的数据显示（只读）；Run 是模具标签系列的写法</summary>
        Print = 4, Run = Print,
    }

    /// <summary>缩放方式</summary>
    public enum ZoomType
    {
        /// <summary>按 Zoom 的百分比</summary>
        Percent = 0,
        /// <summary>整页显示；Whole 是模具标签系列的写法</summary>
        WholeLayout = 1, Whole = WholeLayout,
    }

    /// <summary>布局项目的种类（后一个名字是模具标签系列的写法）</summary>
    public enum ItemType
    {
        /// <summary>文字</summary>
        Text = 0,
        /// <summary>条码文字</summary>
        BarCodeText = 1, BarCode = BarCodeText,
        /// <summary>二维码文字</summary>
        QRCodeText = 2, QRCode = QRCodeText,
        /// <summary>金额文字</summary>
        TotalText = 3, Amount = TotalText,
        /// <summary>表格（一个布局最多一个）</summary>
        Grid = 4,
        /// <summary>图片</summary>
        Image = 5,
        /// <summary>页码</summary>
        Pagenum = 6, PageNumber = Pagenum,
        /// <summary>矩形</summary>
        Rectangle = 7,
        /// <summary>椭圆</summary>
        Ellipse = 8, Easing = Ellipse,
    }

    /// <summary>
    /// 项目的数据样式。值是整数，存在打印项目表的 ItemStyle 列里：
    /// 0 Text（普通文字）、1 Amount = TotalTextItem（金额）、2 BarCode（条码系列：条码；模具标签系列：二维码）、
    /// 3 QRCode（条码系列：二维码）、4 DateTime = DateItem（日期）、5 YesNo = CheckBox（√）、
    /// 6 TextEllipsisItem（模具标签系列：条码）、7 PictureItem（模具标签系列：表格的图片列）。
    /// </summary>
    public enum ItemStyle
    {
        /// <summary>普通文字</summary>
        Text = 0,
        /// <summary>金额；TotalTextItem 是模具标签系列的写法</summary>
        Amount = 1, TotalTextItem = Amount,
        /// <summary>条码（模具标签系列用作二维码）</summary>
        BarCode = 2,
        /// <summary>二维码</summary>
        QRCode = 3,
        /// <summary>日期；DateItem 是模具标签系列的写法</summary>
        DateTime = 4, DateItem = DateTime,
        /// <summary>是否（显示 √）；CheckBox 是模具标签系列的写法</summary>
        YesNo = 5, CheckBox = YesNo,
        /// <summary>省略文字（模具标签系列用作条码）</summary>
        TextEllipsisItem = 6,
        /// <summary>图片（表格的图片列）</summary>
        PictureItem = 7,
    }

    /// <summary>项目变更的种类（后一个名字是模具标签系列的写法）</summary>
    public enum ItemChangeType
    {
        /// <summary>追加</summary>
        Added = 0,
        /// <summary>属性变更</summary>
        PropertyChange = 1, ItemPropertyChanged = PropertyChange,
        /// <summary>删除</summary>
        Deleted = 2, ItemDeleted = Deleted,
    }

    /// <summary>项目变更事件参数</summary>
    public class ItemChangedEventArgs : EventArgs
    {
        /// <summary>构造函数</summary>
        public ItemChangedEventArgs(ItemChangeType changedType, LayoutItem item, string property)
        {
            ChangedType = changedType;
            Item = item;
            Property = property;
        }

        /// <summary>变更的种类</summary>
        public ItemChangeType ChangedType { get; }

        /// <summary>变更的项目</summary>
        public LayoutItem Item { get; }

        /// <summary>变更的属性名（属性变更时），如 "Columns"</summary>
        public string Property { get; }
    }

    /// <summary>项目变更事件</summary>
    public delegate void ItemChangedEventHandler(object sender, ItemChangedEventArgs e);

    /// <summary>项目选择变更事件参数</summary>
    public class ItemSelectionChangedEventArgs : EventArgs { }

    /// <summary>项目选择变更事件</summary>
    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
}
