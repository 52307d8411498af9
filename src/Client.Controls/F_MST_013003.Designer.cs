namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    partial class F_MST_013003
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_MST_013003));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsrOperate = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCut = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPaste = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNewTextItem = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDataGrid = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddGridColumn = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddImage = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPageNumber = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddAmount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPaperSize = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBackgroundImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCircle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAlignmentLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAlignmentCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAlignmentRight = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAlignmentTop = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAlignmentMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAlignmentBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMoveTop = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMoveFront = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMoveUnder = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMoveBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDetail = new System.Windows.Forms.ToolStripButton();
            this.cbxMagnification = new System.Windows.Forms.ToolStripComboBox();
            this.lbxInvoice = new Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox(Brisalin.WinForm.Controls.InvoiceLayout.LayoutMode.EDIT);
            this.mnsInvoice = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPaperSize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackgroundImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTableItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPageNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCircular = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiQRcode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiHorizontalAlignment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVerticalAlignment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignmentBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrontMost = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBack = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackMost = new System.Windows.Forms.ToolStripMenuItem();
            this.lblInvoiceType = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtInvoiceName = new Brisalin.WinForm.Controls.TxtTextBox();
            this.lblInvoiceName = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtInvoiceSize = new Brisalin.WinForm.Controls.TxtTextBox();
            this.dkInvoiceSize = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.gbxTextData = new System.Windows.Forms.GroupBox();
            this.dgvText = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView();
            this.InvoiceItemName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayoutItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxDetailData = new System.Windows.Forms.GroupBox();
            this.dgvDetail = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView();
            this.ColInvoiceItemName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ItemCodeDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayoutGridItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGoodsType = new Brisalin.WinForm.Controls.TxtTextBox();
            this.txtRemarks = new Brisalin.WinForm.Controls.TxtTextBox();
            this.c_Label1 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtLogo = new Brisalin.WinForm.Controls.TxtTextBox();
            this.c_Label2 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.tsrOperate.SuspendLayout();
            this.mnsInvoice.SuspendLayout();
            this.gbxTextData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).BeginInit();
            this.gbxDetailData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tsrOperate
            // 
            this.tsrOperate.AutoSize = false;
            this.tsrOperate.BackColor = System.Drawing.SystemColors.Control;
            this.tsrOperate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsrOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnSaveAs,
            this.tsbtnPrintPreview,
            this.toolStripSeparator7,
            this.tsbtnCut,
            this.tsbtnCopy,
            this.tsbtnPaste,
            this.tsbtnDelete,
            this.toolStripSeparator10,
            this.tsbtnNewTextItem,
            this.tsbtnDataGrid,
            this.tsbtnAddGridColumn,
            this.tsbtnAddImage,
            this.tsbtnPageNumber,
            this.tsbtnAddAmount,
            this.toolStripSeparator3,
            this.tsbtnPaperSize,
            this.tsbtnBackgroundImage,
            this.toolStripSeparator1,
            this.tsbtnRectangle,
            this.tsbtnCircle,
            this.toolStripSeparator2,
            this.tsbtnAlignmentLeft,
            this.tsbtnAlignmentCenter,
            this.tsbtnAlignmentRight,
            this.tsbtnAlignmentTop,
            this.tsbtnAlignmentMiddle,
            this.tsbtnAlignmentBottom,
            this.toolStripSeparator8,
            this.tsbtnMoveTop,
            this.tsbtnMoveFront,
            this.tsbtnMoveUnder,
            this.tsbtnMoveBottom,
            this.toolStripSeparator11,
            this.tsbtnDetail,
            this.cbxMagnification});
            this.tsrOperate.Location = new System.Drawing.Point(0, 24);
            this.tsrOperate.Name = "tsrOperate";
            this.tsrOperate.Size = new System.Drawing.Size(1059, 33);
            this.tsrOperate.TabIndex = 1;
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.AutoSize = false;
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.save;
            this.tsbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(30, 30);
            this.tsbtnSave.ToolTipText = "票据格式保存";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnSaveAs
            // 
            this.tsbtnSaveAs.AutoSize = false;
            this.tsbtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSaveAs.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.save_as;
            this.tsbtnSaveAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaveAs.Name = "tsbtnSaveAs";
            this.tsbtnSaveAs.Size = new System.Drawing.Size(30, 30);
            this.tsbtnSaveAs.ToolTipText = "票据格式另存为...";
            this.tsbtnSaveAs.Click += new System.EventHandler(this.tsbtnSaveAs_Click);
            // 
            // tsbtnPrintPreview
            // 
            this.tsbtnPrintPreview.AutoSize = false;
            this.tsbtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPrintPreview.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.printPreview;
            this.tsbtnPrintPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPrintPreview.Name = "tsbtnPrintPreview";
            this.tsbtnPrintPreview.Size = new System.Drawing.Size(30, 30);
            this.tsbtnPrintPreview.ToolTipText = "打印预览...";
            this.tsbtnPrintPreview.Click += new System.EventHandler(this.tsbtnPrintPreview_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 33);
            // 
            // tsbtnCut
            // 
            this.tsbtnCut.AutoSize = false;
            this.tsbtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCut.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.cut;
            this.tsbtnCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCut.Name = "tsbtnCut";
            this.tsbtnCut.Size = new System.Drawing.Size(30, 30);
            this.tsbtnCut.ToolTipText = "将选择的票据项目剪切至剪贴板上";
            this.tsbtnCut.Click += new System.EventHandler(this.tsbtnCut_Click);
            // 
            // tsbtnCopy
            // 
            this.tsbtnCopy.AutoSize = false;
            this.tsbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCopy.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.copy;
            this.tsbtnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCopy.Name = "tsbtnCopy";
            this.tsbtnCopy.Size = new System.Drawing.Size(30, 30);
            this.tsbtnCopy.ToolTipText = "将选中项目复制到剪贴板上";
            this.tsbtnCopy.Click += new System.EventHandler(this.tsbtnCopy_Click);
            // 
            // tsbtnPaste
            // 
            this.tsbtnPaste.AutoSize = false;
            this.tsbtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPaste.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.paste;
            this.tsbtnPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPaste.Name = "tsbtnPaste";
            this.tsbtnPaste.Size = new System.Drawing.Size(30, 30);
            this.tsbtnPaste.ToolTipText = "将剪贴板上的项目粘贴到票据中";
            this.tsbtnPaste.Click += new System.EventHandler(this.tsbtnPaste_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.AutoSize = false;
            this.tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDelete.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.delete;
            this.tsbtnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Size = new System.Drawing.Size(30, 30);
            this.tsbtnDelete.ToolTipText = "将选中的项目删除";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.AutoSize = false;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnNewTextItem
            // 
            this.tsbtnNewTextItem.AutoSize = false;
            this.tsbtnNewTextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnNewTextItem.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.character;
            this.tsbtnNewTextItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnNewTextItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewTextItem.Name = "tsbtnNewTextItem";
            this.tsbtnNewTextItem.Size = new System.Drawing.Size(30, 30);
            this.tsbtnNewTextItem.ToolTipText = "绘制固定文字文本框";
            this.tsbtnNewTextItem.Click += new System.EventHandler(this.tsbtnNewTextItem_Click);
            // 
            // tsbtnDataGrid
            // 
            this.tsbtnDataGrid.AutoSize = false;
            this.tsbtnDataGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDataGrid.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.table;
            this.tsbtnDataGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDataGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDataGrid.Name = "tsbtnDataGrid";
            this.tsbtnDataGrid.Size = new System.Drawing.Size(30, 30);
            this.tsbtnDataGrid.ToolTipText = "绘制表格";
            this.tsbtnDataGrid.Visible = false;
            this.tsbtnDataGrid.Click += new System.EventHandler(this.tsbtnDataGrid_Click);
            // 
            // tsbtnAddGridColumn
            // 
            this.tsbtnAddGridColumn.AutoSize = false;
            this.tsbtnAddGridColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAddGridColumn.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.column;
            this.tsbtnAddGridColumn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAddGridColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAddGridColumn.Name = "tsbtnAddGridColumn";
            this.tsbtnAddGridColumn.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAddGridColumn.ToolTipText = "绘制表格里的固定列";
            this.tsbtnAddGridColumn.Visible = false;
            this.tsbtnAddGridColumn.Click += new System.EventHandler(this.tsbtnAddGridColumn_Click);
            // 
            // tsbtnAddImage
            // 
            this.tsbtnAddImage.AutoSize = false;
            this.tsbtnAddImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAddImage.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.image;
            this.tsbtnAddImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAddImage.Name = "tsbtnAddImage";
            this.tsbtnAddImage.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAddImage.ToolTipText = "插入来自文件的图片";
            this.tsbtnAddImage.Click += new System.EventHandler(this.tsbtnAddImage_Click);
            // 
            // tsbtnPageNumber
            // 
            this.tsbtnPageNumber.AutoSize = false;
            this.tsbtnPageNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPageNumber.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.page;
            this.tsbtnPageNumber.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPageNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPageNumber.Name = "tsbtnPageNumber";
            this.tsbtnPageNumber.Size = new System.Drawing.Size(30, 30);
            this.tsbtnPageNumber.ToolTipText = "绘制页码文本框";
            this.tsbtnPageNumber.Visible = false;
            this.tsbtnPageNumber.Click += new System.EventHandler(this.tsbtnPageNumber_Click);
            // 
            // tsbtnAddAmount
            // 
            this.tsbtnAddAmount.AutoSize = false;
            this.tsbtnAddAmount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAddAmount.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.money;
            this.tsbtnAddAmount.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAddAmount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAddAmount.Name = "tsbtnAddAmount";
            this.tsbtnAddAmount.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAddAmount.ToolTipText = "绘制金额文本框";
            this.tsbtnAddAmount.Visible = false;
            this.tsbtnAddAmount.Click += new System.EventHandler(this.tsbtnAddAmount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnPaperSize
            // 
            this.tsbtnPaperSize.AutoSize = false;
            this.tsbtnPaperSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPaperSize.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.paper;
            this.tsbtnPaperSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPaperSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPaperSize.Name = "tsbtnPaperSize";
            this.tsbtnPaperSize.Size = new System.Drawing.Size(30, 30);
            this.tsbtnPaperSize.ToolTipText = "设置票据纸张大小";
            this.tsbtnPaperSize.Click += new System.EventHandler(this.tsbtnPaperSize_Click);
            // 
            // tsbtnBackgroundImage
            // 
            this.tsbtnBackgroundImage.AutoSize = false;
            this.tsbtnBackgroundImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBackgroundImage.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.background;
            this.tsbtnBackgroundImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnBackgroundImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBackgroundImage.Name = "tsbtnBackgroundImage";
            this.tsbtnBackgroundImage.Size = new System.Drawing.Size(30, 30);
            this.tsbtnBackgroundImage.ToolTipText = "设定票据背景图片";
            this.tsbtnBackgroundImage.Click += new System.EventHandler(this.tsbtnBackgroundImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRectangle
            // 
            this.tsbtnRectangle.AutoSize = false;
            this.tsbtnRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRectangle.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.rectangle;
            this.tsbtnRectangle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRectangle.Name = "tsbtnRectangle";
            this.tsbtnRectangle.Size = new System.Drawing.Size(30, 30);
            this.tsbtnRectangle.ToolTipText = "绘制矩形";
            this.tsbtnRectangle.Click += new System.EventHandler(this.tsbtnRectangle_Click);
            // 
            // tsbtnCircle
            // 
            this.tsbtnCircle.AutoSize = false;
            this.tsbtnCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCircle.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.circular;
            this.tsbtnCircle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCircle.Name = "tsbtnCircle";
            this.tsbtnCircle.Size = new System.Drawing.Size(30, 30);
            this.tsbtnCircle.ToolTipText = "绘制圆形";
            this.tsbtnCircle.Click += new System.EventHandler(this.tsbtnCircle_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAlignmentLeft
            // 
            this.tsbtnAlignmentLeft.AutoSize = false;
            this.tsbtnAlignmentLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentLeft.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmentleft;
            this.tsbtnAlignmentLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentLeft.Name = "tsbtnAlignmentLeft";
            this.tsbtnAlignmentLeft.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentLeft.ToolTipText = "所选项目左对齐";
            this.tsbtnAlignmentLeft.Click += new System.EventHandler(this.tsbtnAlignmentLeft_Click);
            // 
            // tsbtnAlignmentCenter
            // 
            this.tsbtnAlignmentCenter.AutoSize = false;
            this.tsbtnAlignmentCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentCenter.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmentcenter;
            this.tsbtnAlignmentCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentCenter.Name = "tsbtnAlignmentCenter";
            this.tsbtnAlignmentCenter.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentCenter.ToolTipText = "所选项目居中对齐";
            this.tsbtnAlignmentCenter.Click += new System.EventHandler(this.tsbtnAlignmentCenter_Click);
            // 
            // tsbtnAlignmentRight
            // 
            this.tsbtnAlignmentRight.AutoSize = false;
            this.tsbtnAlignmentRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentRight.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmentright;
            this.tsbtnAlignmentRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentRight.Name = "tsbtnAlignmentRight";
            this.tsbtnAlignmentRight.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentRight.ToolTipText = "所选项目右对齐";
            this.tsbtnAlignmentRight.Click += new System.EventHandler(this.tsbtnAlignmentRight_Click);
            // 
            // tsbtnAlignmentTop
            // 
            this.tsbtnAlignmentTop.AutoSize = false;
            this.tsbtnAlignmentTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentTop.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmenttop;
            this.tsbtnAlignmentTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentTop.Name = "tsbtnAlignmentTop";
            this.tsbtnAlignmentTop.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentTop.ToolTipText = "所选项目顶端对齐";
            this.tsbtnAlignmentTop.Click += new System.EventHandler(this.tsbtnAlignmentTop_Click);
            // 
            // tsbtnAlignmentMiddle
            // 
            this.tsbtnAlignmentMiddle.AutoSize = false;
            this.tsbtnAlignmentMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentMiddle.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmentmiddle;
            this.tsbtnAlignmentMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentMiddle.Name = "tsbtnAlignmentMiddle";
            this.tsbtnAlignmentMiddle.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentMiddle.ToolTipText = "所选项目中间对齐";
            this.tsbtnAlignmentMiddle.Click += new System.EventHandler(this.tsbtnAlignmentMiddle_Click);
            // 
            // tsbtnAlignmentBottom
            // 
            this.tsbtnAlignmentBottom.AutoSize = false;
            this.tsbtnAlignmentBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAlignmentBottom.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.alignmentbottom;
            this.tsbtnAlignmentBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAlignmentBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlignmentBottom.Name = "tsbtnAlignmentBottom";
            this.tsbtnAlignmentBottom.Size = new System.Drawing.Size(30, 30);
            this.tsbtnAlignmentBottom.ToolTipText = "所选项目底端对齐";
            this.tsbtnAlignmentBottom.Click += new System.EventHandler(this.tsbtnAlignmentBottom_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.AutoSize = false;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMoveTop
            // 
            this.tsbtnMoveTop.AutoSize = false;
            this.tsbtnMoveTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveTop.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.top;
            this.tsbtnMoveTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnMoveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveTop.Name = "tsbtnMoveTop";
            this.tsbtnMoveTop.Size = new System.Drawing.Size(30, 30);
            this.tsbtnMoveTop.ToolTipText = "所选项目置于顶层";
            this.tsbtnMoveTop.Click += new System.EventHandler(this.tsbtnMoveTop_Click);
            // 
            // tsbtnMoveFront
            // 
            this.tsbtnMoveFront.AutoSize = false;
            this.tsbtnMoveFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveFront.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.front;
            this.tsbtnMoveFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnMoveFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveFront.Name = "tsbtnMoveFront";
            this.tsbtnMoveFront.Size = new System.Drawing.Size(30, 30);
            this.tsbtnMoveFront.ToolTipText = "所选项目上移一层";
            this.tsbtnMoveFront.Click += new System.EventHandler(this.tsbtnMoveFront_Click);
            // 
            // tsbtnMoveUnder
            // 
            this.tsbtnMoveUnder.AutoSize = false;
            this.tsbtnMoveUnder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveUnder.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.under;
            this.tsbtnMoveUnder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnMoveUnder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveUnder.Name = "tsbtnMoveUnder";
            this.tsbtnMoveUnder.Size = new System.Drawing.Size(30, 30);
            this.tsbtnMoveUnder.ToolTipText = "所选项目下移一层";
            this.tsbtnMoveUnder.Click += new System.EventHandler(this.tsbtnMoveUnder_Click);
            // 
            // tsbtnMoveBottom
            // 
            this.tsbtnMoveBottom.AutoSize = false;
            this.tsbtnMoveBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveBottom.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.bottom;
            this.tsbtnMoveBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnMoveBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveBottom.Name = "tsbtnMoveBottom";
            this.tsbtnMoveBottom.Size = new System.Drawing.Size(30, 30);
            this.tsbtnMoveBottom.ToolTipText = "所选项目置于底层";
            this.tsbtnMoveBottom.Click += new System.EventHandler(this.tsbtnMoveBottom_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.AutoSize = false;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDetail
            // 
            this.tsbtnDetail.AutoSize = false;
            this.tsbtnDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDetail.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.detail;
            this.tsbtnDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDetail.Name = "tsbtnDetail";
            this.tsbtnDetail.Size = new System.Drawing.Size(30, 30);
            this.tsbtnDetail.ToolTipText = "所选项目详细信息";
            this.tsbtnDetail.Click += new System.EventHandler(this.tsbtnDetail_Click);
            // 
            // cbxMagnification
            // 
            this.cbxMagnification.AutoSize = false;
            this.cbxMagnification.Items.AddRange(new object[] {
            "全体",
            "500%",
            "200%",
            "100%",
            "75%",
            "50%",
            "33%",
            "25%",
            "10%"});
            this.cbxMagnification.Name = "cbxMagnification";
            this.cbxMagnification.Size = new System.Drawing.Size(80, 25);
            this.cbxMagnification.SelectedIndexChanged += new System.EventHandler(this.cbxMagnification_SelectedIndexChanged);
            // 
            // lbxInvoice
            // 
            this.lbxInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxInvoice.GridDataSource = null;
            this.lbxInvoice.Location = new System.Drawing.Point(8, 66);
            this.lbxInvoice.Name = "lbxInvoice";
            this.lbxInvoice.PaperSize = ((System.Drawing.Printing.PaperSize)(resources.GetObject("lbxInvoice.PaperSize")));
            this.lbxInvoice.PrinterSettings = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("lbxInvoice.PrinterSettings")));
            this.lbxInvoice.Size = new System.Drawing.Size(793, 621);
            this.lbxInvoice.TabIndex = 2;
            this.lbxInvoice.PaperSizeChanged += new System.EventHandler(this.lbxInvoice_PaperSizeChanged);
            this.lbxInvoice.ZoomChanged += new System.EventHandler(this.lbxInvoice_ZoomChanged);
            this.lbxInvoice.ItemChanged += new Brisalin.WinForm.Controls.InvoiceLayout.ItemChangedEventHandler(this.lbxInvoice_ItemChanged);
            this.lbxInvoice.ItemSelectionChanged += new Brisalin.WinForm.Controls.InvoiceLayout.ItemSelectionChangedEventHandler(this.lbxInvoice_ItemSelectionChanged);
            this.lbxInvoice.UserAddedItem += new Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox.UserChangedItemEventHandler(this.lbxInvoice_UserAddedItem);
            this.lbxInvoice.UserDeletedItem += new Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox.UserChangedItemEventHandler(this.lbxInvoice_UserDeletedItem);
            this.lbxInvoice.UserSelectionChanged += new System.EventHandler(this.lbxInvoice_UserSelectionChanged);
            // 
            // mnsInvoice
            // 
            this.mnsInvoice.BackColor = System.Drawing.SystemColors.Control;
            this.mnsInvoice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mnsInvoice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiModify,
            this.tsmiItem,
            this.tsmiFormat});
            this.mnsInvoice.Location = new System.Drawing.Point(0, 0);
            this.mnsInvoice.Name = "mnsInvoice";
            this.mnsInvoice.Size = new System.Drawing.Size(1059, 24);
            this.mnsInvoice.TabIndex = 0;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSave,
            this.tsmiSaveAs,
            this.toolStripSeparator4,
            this.tsmiClose});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(59, 20);
            this.tsmiFile.Text = "文件(&F)";
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Size = new System.Drawing.Size(142, 22);
            this.tsmiSave.Text = "保存(&S)";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Size = new System.Drawing.Size(142, 22);
            this.tsmiSaveAs.Text = "另存为(&A)...";
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(142, 22);
            this.tsmiClose.Text = "关闭(&X)";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // tsmiModify
            // 
            this.tsmiModify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiDelete,
            this.toolStripSeparator9,
            this.tsmiPaperSize,
            this.tsmiBackgroundImage,
            this.toolStripSeparator5,
            this.tsmiDetail});
            this.tsmiModify.Name = "tsmiModify";
            this.tsmiModify.Size = new System.Drawing.Size(59, 20);
            this.tsmiModify.Text = "编辑(&E)";
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmiCut.Size = new System.Drawing.Size(153, 22);
            this.tsmiCut.Text = "剪切(&T)";
            this.tsmiCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmiCopy.Size = new System.Drawing.Size(153, 22);
            this.tsmiCopy.Text = "复制(&C)";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmiPaste.Size = new System.Drawing.Size(153, 22);
            this.tsmiPaste.Text = "粘贴(&P)";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmiDelete.Size = new System.Drawing.Size(153, 22);
            this.tsmiDelete.Text = "删除(&D)";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiPaperSize
            // 
            this.tsmiPaperSize.Name = "tsmiPaperSize";
            this.tsmiPaperSize.Size = new System.Drawing.Size(153, 22);
            this.tsmiPaperSize.Text = "纸张";
            this.tsmiPaperSize.Click += new System.EventHandler(this.tsmiPaperSize_Click);
            // 
            // tsmiBackgroundImage
            // 
            this.tsmiBackgroundImage.Name = "tsmiBackgroundImage";
            this.tsmiBackgroundImage.Size = new System.Drawing.Size(153, 22);
            this.tsmiBackgroundImage.Text = "背景图片";
            this.tsmiBackgroundImage.Click += new System.EventHandler(this.tsmiBackgroundImage_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiDetail
            // 
            this.tsmiDetail.Name = "tsmiDetail";
            this.tsmiDetail.Size = new System.Drawing.Size(153, 22);
            this.tsmiDetail.Text = "详细";
            this.tsmiDetail.Click += new System.EventHandler(this.tsmiDetail_Click);
            // 
            // tsmiItem
            // 
            this.tsmiItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCharacter,
            this.tsmiTableItem,
            this.tsmiImage,
            this.tsmiPageNumber,
            this.tsmiMoney,
            this.tsmiGraph,
            this.tsmiBarcode,
            this.tsmiQRcode});
            this.tsmiItem.Name = "tsmiItem";
            this.tsmiItem.Size = new System.Drawing.Size(59, 20);
            this.tsmiItem.Text = "项目(&I)";
            // 
            // tsmiCharacter
            // 
            this.tsmiCharacter.Name = "tsmiCharacter";
            this.tsmiCharacter.Size = new System.Drawing.Size(124, 22);
            this.tsmiCharacter.Text = "文本(&T)";
            this.tsmiCharacter.Click += new System.EventHandler(this.tsmiCharacter_Click);
            // 
            // tsmiTableItem
            // 
            this.tsmiTableItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTable,
            this.tsmiColumn});
            this.tsmiTableItem.Name = "tsmiTableItem";
            this.tsmiTableItem.Size = new System.Drawing.Size(124, 22);
            this.tsmiTableItem.Text = "表格(&G)";
            this.tsmiTableItem.Visible = false;
            // 
            // tsmiTable
            // 
            this.tsmiTable.Name = "tsmiTable";
            this.tsmiTable.Size = new System.Drawing.Size(124, 22);
            this.tsmiTable.Text = "表格(&G)";
            this.tsmiTable.Click += new System.EventHandler(this.tsmiTable_Click);
            // 
            // tsmiColumn
            // 
            this.tsmiColumn.Name = "tsmiColumn";
            this.tsmiColumn.Size = new System.Drawing.Size(124, 22);
            this.tsmiColumn.Text = "固定列(&C)";
            this.tsmiColumn.Click += new System.EventHandler(this.tsmiColumn_Click);
            // 
            // tsmiImage
            // 
            this.tsmiImage.Name = "tsmiImage";
            this.tsmiImage.Size = new System.Drawing.Size(124, 22);
            this.tsmiImage.Text = "图片(&I)";
            this.tsmiImage.Click += new System.EventHandler(this.tsmiImage_Click);
            // 
            // tsmiPageNumber
            // 
            this.tsmiPageNumber.Name = "tsmiPageNumber";
            this.tsmiPageNumber.Size = new System.Drawing.Size(124, 22);
            this.tsmiPageNumber.Text = "页码(&P)";
            this.tsmiPageNumber.Visible = false;
            this.tsmiPageNumber.Click += new System.EventHandler(this.tsmiPageNumber_Click);
            // 
            // tsmiMoney
            // 
            this.tsmiMoney.Name = "tsmiMoney";
            this.tsmiMoney.Size = new System.Drawing.Size(124, 22);
            this.tsmiMoney.Text = "金额(&M)";
            this.tsmiMoney.Visible = false;
            this.tsmiMoney.Click += new System.EventHandler(this.tsmiMoney_Click);
            // 
            // tsmiGraph
            // 
            this.tsmiGraph.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRectangle,
            this.tsmiCircular});
            this.tsmiGraph.Name = "tsmiGraph";
            this.tsmiGraph.Size = new System.Drawing.Size(124, 22);
            this.tsmiGraph.Text = "图形(&S)";
            // 
            // tsmiRectangle
            // 
            this.tsmiRectangle.Name = "tsmiRectangle";
            this.tsmiRectangle.Size = new System.Drawing.Size(112, 22);
            this.tsmiRectangle.Text = "矩形(&R)";
            this.tsmiRectangle.Click += new System.EventHandler(this.tsmiRectangle_Click);
            // 
            // tsmiCircular
            // 
            this.tsmiCircular.Name = "tsmiCircular";
            this.tsmiCircular.Size = new System.Drawing.Size(112, 22);
            this.tsmiCircular.Text = "圆形(&C)";
            this.tsmiCircular.Click += new System.EventHandler(this.tsmiCircular_Click);
            // 
            // tsmiBarcode
            // 
            this.tsmiBarcode.Name = "tsmiBarcode";
            this.tsmiBarcode.Size = new System.Drawing.Size(124, 22);
            this.tsmiBarcode.Text = "条码(&B)";
            this.tsmiBarcode.Click += new System.EventHandler(this.tsmiBarcode_Click);
            // 
            // tsmiQRcode
            // 
            this.tsmiQRcode.Name = "tsmiQRcode";
            this.tsmiQRcode.Size = new System.Drawing.Size(124, 22);
            this.tsmiQRcode.Text = "二维码(&Q)";
            this.tsmiQRcode.Click += new System.EventHandler(this.tsmiQRcode_Click);
            // 
            // tsmiFormat
            // 
            this.tsmiFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.tsmiHorizontalAlignment,
            this.tsmiVerticalAlignment,
            this.tsmiOrder});
            this.tsmiFormat.Name = "tsmiFormat";
            this.tsmiFormat.Size = new System.Drawing.Size(59, 20);
            this.tsmiFormat.Text = "格式(&O)";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(115, 6);
            // 
            // tsmiHorizontalAlignment
            // 
            this.tsmiHorizontalAlignment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlignmentLeft,
            this.tsmiAlignmentCenter,
            this.tsmiAlignmentRight});
            this.tsmiHorizontalAlignment.Name = "tsmiHorizontalAlignment";
            this.tsmiHorizontalAlignment.Size = new System.Drawing.Size(118, 22);
            this.tsmiHorizontalAlignment.Text = "水平对齐";
            // 
            // tsmiAlignmentLeft
            // 
            this.tsmiAlignmentLeft.Name = "tsmiAlignmentLeft";
            this.tsmiAlignmentLeft.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentLeft.Text = "左对齐(&L)";
            this.tsmiAlignmentLeft.Click += new System.EventHandler(this.tsmiAlignmentLeft_Click);
            // 
            // tsmiAlignmentCenter
            // 
            this.tsmiAlignmentCenter.Name = "tsmiAlignmentCenter";
            this.tsmiAlignmentCenter.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentCenter.Text = "居中对齐(&C)";
            this.tsmiAlignmentCenter.Click += new System.EventHandler(this.tsmiAlignmentCenter_Click);
            // 
            // tsmiAlignmentRight
            // 
            this.tsmiAlignmentRight.Name = "tsmiAlignmentRight";
            this.tsmiAlignmentRight.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentRight.Text = "右对齐(&R)";
            this.tsmiAlignmentRight.Click += new System.EventHandler(this.tsmiAlignmentRight_Click);
            // 
            // tsmiVerticalAlignment
            // 
            this.tsmiVerticalAlignment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlignmentTop,
            this.tsmiAlignmentMiddle,
            this.tsmiAlignmentBottom});
            this.tsmiVerticalAlignment.Name = "tsmiVerticalAlignment";
            this.tsmiVerticalAlignment.Size = new System.Drawing.Size(118, 22);
            this.tsmiVerticalAlignment.Text = "垂直对齐";
            // 
            // tsmiAlignmentTop
            // 
            this.tsmiAlignmentTop.Name = "tsmiAlignmentTop";
            this.tsmiAlignmentTop.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentTop.Text = "顶端对齐(&S)";
            this.tsmiAlignmentTop.Click += new System.EventHandler(this.tsmiAlignmentTop_Click);
            // 
            // tsmiAlignmentMiddle
            // 
            this.tsmiAlignmentMiddle.Name = "tsmiAlignmentMiddle";
            this.tsmiAlignmentMiddle.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentMiddle.Text = "中间对齐(&M)";
            this.tsmiAlignmentMiddle.Click += new System.EventHandler(this.tsmiAlignmentMiddle_Click);
            // 
            // tsmiAlignmentBottom
            // 
            this.tsmiAlignmentBottom.Name = "tsmiAlignmentBottom";
            this.tsmiAlignmentBottom.Size = new System.Drawing.Size(136, 22);
            this.tsmiAlignmentBottom.Text = "底端对齐(&B)";
            this.tsmiAlignmentBottom.Click += new System.EventHandler(this.tsmiAlignmentBottom_Click);
            // 
            // tsmiOrder
            // 
            this.tsmiOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFrontMost,
            this.tsmiFront,
            this.tsmiBack,
            this.tsmiBackMost});
            this.tsmiOrder.Name = "tsmiOrder";
            this.tsmiOrder.Size = new System.Drawing.Size(118, 22);
            this.tsmiOrder.Text = "顺序";
            // 
            // tsmiFrontMost
            // 
            this.tsmiFrontMost.Name = "tsmiFrontMost";
            this.tsmiFrontMost.Size = new System.Drawing.Size(136, 22);
            this.tsmiFrontMost.Text = "置于顶层(&T)";
            this.tsmiFrontMost.Click += new System.EventHandler(this.tsmiFrontMost_Click);
            // 
            // tsmiFront
            // 
            this.tsmiFront.Name = "tsmiFront";
            this.tsmiFront.Size = new System.Drawing.Size(136, 22);
            this.tsmiFront.Text = "上移一层(&F)";
            this.tsmiFront.Click += new System.EventHandler(this.tsmiFront_Click);
            // 
            // tsmiBack
            // 
            this.tsmiBack.Name = "tsmiBack";
            this.tsmiBack.Size = new System.Drawing.Size(136, 22);
            this.tsmiBack.Text = "下移一层(&R)";
            this.tsmiBack.Click += new System.EventHandler(this.tsmiBack_Click);
            // 
            // tsmiBackMost
            // 
            this.tsmiBackMost.Name = "tsmiBackMost";
            this.tsmiBackMost.Size = new System.Drawing.Size(136, 22);
            this.tsmiBackMost.Text = "置于底层(&B)";
            this.tsmiBackMost.Click += new System.EventHandler(this.tsmiBackMost_Click);
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceType.Location = new System.Drawing.Point(808, 70);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(53, 12);
            this.lblInvoiceType.TabIndex = 3;
            this.lblInvoiceType.Text = "产品类别";
            // 
            // txtInvoiceName
            // 
            this.txtInvoiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceName.Location = new System.Drawing.Point(867, 120);
            this.txtInvoiceName.Name = "txtInvoiceName";
            this.txtInvoiceName.ReadOnly = true;
            this.txtInvoiceName.Size = new System.Drawing.Size(180, 21);
            this.txtInvoiceName.TabIndex = 8;
            // 
            // lblInvoiceName
            // 
            this.lblInvoiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceName.AutoSize = true;
            this.lblInvoiceName.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceName.Location = new System.Drawing.Point(808, 124);
            this.lblInvoiceName.Name = "lblInvoiceName";
            this.lblInvoiceName.Size = new System.Drawing.Size(53, 12);
            this.lblInvoiceName.TabIndex = 7;
            this.lblInvoiceName.Text = "模板名称";
            // 
            // txtInvoiceSize
            // 
            this.txtInvoiceSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceSize.Location = new System.Drawing.Point(867, 147);
            this.txtInvoiceSize.Name = "txtInvoiceSize";
            this.txtInvoiceSize.ReadOnly = true;
            this.txtInvoiceSize.Size = new System.Drawing.Size(180, 21);
            this.txtInvoiceSize.TabIndex = 10;
            this.txtInvoiceSize.Text = "210mm×297mm";
            // 
            // dkInvoiceSize
            // 
            this.dkInvoiceSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dkInvoiceSize.AutoSize = true;
            this.dkInvoiceSize.BackColor = System.Drawing.Color.Transparent;
            this.dkInvoiceSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dkInvoiceSize.Location = new System.Drawing.Point(808, 151);
            this.dkInvoiceSize.Name = "dkInvoiceSize";
            this.dkInvoiceSize.Size = new System.Drawing.Size(53, 12);
            this.dkInvoiceSize.TabIndex = 9;
            this.dkInvoiceSize.Text = "纸张尺寸";
            // 
            // gbxTextData
            // 
            this.gbxTextData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxTextData.BackColor = System.Drawing.Color.Transparent;
            this.gbxTextData.Controls.Add(this.dgvText);
            this.gbxTextData.Location = new System.Drawing.Point(801, 243);
            this.gbxTextData.Name = "gbxTextData";
            this.gbxTextData.Size = new System.Drawing.Size(246, 444);
            this.gbxTextData.TabIndex = 13;
            this.gbxTextData.TabStop = false;
            this.gbxTextData.Text = "文本数据";
            // 
            // dgvText
            // 
            this.dgvText.AllowUserToModifyRows = true;
            this.dgvText.AllowUserToResizeRows = false;
            this.dgvText.AllowUserToSortRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvText.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvText.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvText.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvText.CellHeight = 23;
            this.dgvText.ChildNodeColumnName = null;
            this.dgvText.ChildNodeColumnText = null;
            this.dgvText.ColumnDeep = 1;
            this.dgvText.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvText.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvText.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvText.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InvoiceItemName,
            this.ItemCode,
            this.LayoutItemID});
            this.dgvText.ColumnTreeView = null;
            this.dgvText.ContextMenuVisible = Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags.None;
            this.dgvText.DynamicColumnName = "";
            this.dgvText.EnableHeadersVisualStyles = false;
            this.dgvText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvText.HorizontalMergeColumn = null;
            this.dgvText.IsAutoCountSum = true;
            this.dgvText.IsAutoResizeColumns = false;
            this.dgvText.IsClickF12 = false;
            this.dgvText.IsOpenMergeCellFlag = false;
            this.dgvText.IsSubTotalFlag = false;
            this.dgvText.IsTopDeep = false;
            this.dgvText.Location = new System.Drawing.Point(6, 20);
            this.dgvText.MergeColumnNames = null;
            this.dgvText.MergeDetailColumnNames = null;
            this.dgvText.MergeDetailOnlyColumn = null;
            this.dgvText.MergeOnlyColumn = null;
            this.dgvText.MultiSelect = false;
            this.dgvText.Name = "dgvText";
            this.dgvText.RefreshAtHscroll = false;
            this.dgvText.RowHeadersWidth = 40;
            this.dgvText.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvText.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvText.RowTemplate.Height = 21;
            this.dgvText.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvText.Size = new System.Drawing.Size(234, 418);
            this.dgvText.SortOrderColumnName = null;
            this.dgvText.TabIndex = 0;
            this.dgvText.Tag = true;
            this.dgvText.TotalSumColumns = null;
            this.dgvText.ViewRowFilter = "";
            this.dgvText.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvText_CellEnter);
            this.dgvText.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvText_CellValueChanged);
            this.dgvText.SelectionChanged += new System.EventHandler(this.dgvText_SelectionChanged);
            this.dgvText.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvText_UserDeletingRow);
            // 
            // InvoiceItemName
            // 
            this.InvoiceItemName.DataPropertyName = "ItemCode";
            this.InvoiceItemName.HeaderText = "项目名称";
            this.InvoiceItemName.Name = "InvoiceItemName";
            this.InvoiceItemName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InvoiceItemName.Width = 130;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "项目票据编码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.Visible = false;
            // 
            // LayoutItemID
            // 
            this.LayoutItemID.DataPropertyName = "LayoutItemID";
            this.LayoutItemID.HeaderText = "LayoutItemID";
            this.LayoutItemID.Name = "LayoutItemID";
            this.LayoutItemID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LayoutItemID.Visible = false;
            // 
            // gbxDetailData
            // 
            this.gbxDetailData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDetailData.BackColor = System.Drawing.Color.Transparent;
            this.gbxDetailData.Controls.Add(this.dgvDetail);
            this.gbxDetailData.Location = new System.Drawing.Point(799, 435);
            this.gbxDetailData.Name = "gbxDetailData";
            this.gbxDetailData.Size = new System.Drawing.Size(248, 252);
            this.gbxDetailData.TabIndex = 14;
            this.gbxDetailData.TabStop = false;
            this.gbxDetailData.Text = "列表数据";
            this.gbxDetailData.Visible = false;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToModifyRows = true;
            this.dgvDetail.AllowUserToResizeRows = false;
            this.dgvDetail.AllowUserToSortRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvDetail.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvDetail.CellHeight = 23;
            this.dgvDetail.ChildNodeColumnName = null;
            this.dgvDetail.ChildNodeColumnText = null;
            this.dgvDetail.ColumnDeep = 1;
            this.dgvDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColInvoiceItemName,
            this.ItemCodeDetail,
            this.LayoutGridItemID});
            this.dgvDetail.ColumnTreeView = null;
            this.dgvDetail.ContextMenuVisible = Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags.None;
            this.dgvDetail.DynamicColumnName = "";
            this.dgvDetail.EnableHeadersVisualStyles = false;
            this.dgvDetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDetail.HorizontalMergeColumn = null;
            this.dgvDetail.IsAutoCountSum = true;
            this.dgvDetail.IsAutoResizeColumns = false;
            this.dgvDetail.IsClickF12 = false;
            this.dgvDetail.IsOpenMergeCellFlag = false;
            this.dgvDetail.IsSubTotalFlag = false;
            this.dgvDetail.IsTopDeep = false;
            this.dgvDetail.Location = new System.Drawing.Point(6, 20);
            this.dgvDetail.MergeColumnNames = null;
            this.dgvDetail.MergeDetailColumnNames = null;
            this.dgvDetail.MergeDetailOnlyColumn = null;
            this.dgvDetail.MergeOnlyColumn = null;
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RefreshAtHscroll = false;
            this.dgvDetail.RowHeadersWidth = 40;
            this.dgvDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDetail.RowTemplate.Height = 21;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(236, 226);
            this.dgvDetail.SortOrderColumnName = null;
            this.dgvDetail.TabIndex = 0;
            this.dgvDetail.Tag = true;
            this.dgvDetail.TotalSumColumns = null;
            this.dgvDetail.ViewRowFilter = "";
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            this.dgvDetail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValidated);
            this.dgvDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValueChanged);
            this.dgvDetail.SelectionChanged += new System.EventHandler(this.dgvDetail_SelectionChanged);
            this.dgvDetail.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvDetail_UserDeletingRow);
            // 
            // ColInvoiceItemName
            // 
            this.ColInvoiceItemName.DataPropertyName = "ItemCode";
            this.ColInvoiceItemName.HeaderText = "项目名称";
            this.ColInvoiceItemName.Name = "ColInvoiceItemName";
            this.ColInvoiceItemName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColInvoiceItemName.Width = 130;
            // 
            // ItemCodeDetail
            // 
            this.ItemCodeDetail.DataPropertyName = "ItemCode";
            this.ItemCodeDetail.HeaderText = "票据项目编码";
            this.ItemCodeDetail.Name = "ItemCodeDetail";
            this.ItemCodeDetail.Visible = false;
            // 
            // LayoutGridItemID
            // 
            this.LayoutGridItemID.DataPropertyName = "LayoutItemID";
            this.LayoutGridItemID.HeaderText = "LayoutGridItemID";
            this.LayoutGridItemID.Name = "LayoutGridItemID";
            this.LayoutGridItemID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LayoutGridItemID.Visible = false;
            // 
            // txtGoodsType
            // 
            this.txtGoodsType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodsType.Location = new System.Drawing.Point(867, 66);
            this.txtGoodsType.Name = "txtGoodsType";
            this.txtGoodsType.ReadOnly = true;
            this.txtGoodsType.Size = new System.Drawing.Size(180, 21);
            this.txtGoodsType.TabIndex = 4;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemarks.Location = new System.Drawing.Point(867, 176);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ReadOnly = true;
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemarks.Size = new System.Drawing.Size(180, 61);
            this.txtRemarks.TabIndex = 12;
            // 
            // c_Label1
            // 
            this.c_Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Label1.AutoSize = true;
            this.c_Label1.BackColor = System.Drawing.Color.Transparent;
            this.c_Label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label1.Location = new System.Drawing.Point(832, 176);
            this.c_Label1.Name = "c_Label1";
            this.c_Label1.Size = new System.Drawing.Size(29, 12);
            this.c_Label1.TabIndex = 11;
            this.c_Label1.Text = "备注";
            // 
            // txtLogo
            // 
            this.txtLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogo.Location = new System.Drawing.Point(867, 93);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.ReadOnly = true;
            this.txtLogo.Size = new System.Drawing.Size(180, 21);
            this.txtLogo.TabIndex = 6;
            // 
            // c_Label2
            // 
            this.c_Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Label2.AutoSize = true;
            this.c_Label2.BackColor = System.Drawing.Color.Transparent;
            this.c_Label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label2.Location = new System.Drawing.Point(808, 97);
            this.c_Label2.Name = "c_Label2";
            this.c_Label2.Size = new System.Drawing.Size(53, 12);
            this.c_Label2.TabIndex = 5;
            this.c_Label2.Text = "产品商标";
            // 
            // F_MST_013003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 712);
            this.Controls.Add(this.gbxTextData);
            this.Controls.Add(this.gbxDetailData);
            this.Controls.Add(this.tsrOperate);
            this.Controls.Add(this.mnsInvoice);
            this.Controls.Add(this.lbxInvoice);
            this.Controls.Add(this.c_Label2);
            this.Controls.Add(this.lblInvoiceName);
            this.Controls.Add(this.lblInvoiceType);
            this.Controls.Add(this.c_Label1);
            this.Controls.Add(this.dkInvoiceSize);
            this.Controls.Add(this.txtInvoiceSize);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtGoodsType);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.txtInvoiceName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_MST_013003";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_INV_0301_FormClosing);
            this.Load += new System.EventHandler(this.F_MST_013003_Load);
            this.Controls.SetChildIndex(this.txtInvoiceName, 0);
            this.Controls.SetChildIndex(this.txtLogo, 0);
            this.Controls.SetChildIndex(this.txtGoodsType, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.txtInvoiceSize, 0);
            this.Controls.SetChildIndex(this.dkInvoiceSize, 0);
            this.Controls.SetChildIndex(this.c_Label1, 0);
            this.Controls.SetChildIndex(this.lblInvoiceType, 0);
            this.Controls.SetChildIndex(this.lblInvoiceName, 0);
            this.Controls.SetChildIndex(this.c_Label2, 0);
            this.Controls.SetChildIndex(this.lbxInvoice, 0);
            this.Controls.SetChildIndex(this.mnsInvoice, 0);
            this.Controls.SetChildIndex(this.tsrOperate, 0);
            this.Controls.SetChildIndex(this.gbxDetailData, 0);
            this.Controls.SetChildIndex(this.gbxTextData, 0);
            this.tsrOperate.ResumeLayout(false);
            this.tsrOperate.PerformLayout();
            this.mnsInvoice.ResumeLayout(false);
            this.mnsInvoice.PerformLayout();
            this.gbxTextData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).EndInit();
            this.gbxDetailData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnsInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiModify;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaperSize;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackgroundImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiDetail;
        private System.Windows.Forms.ToolStripMenuItem tsmiItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiCharacter;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiColumn;
        private System.Windows.Forms.ToolStripMenuItem tsmiImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiPageNumber;
        private System.Windows.Forms.ToolStripMenuItem tsmiMoney;
        private System.Windows.Forms.ToolStripMenuItem tsmiGraph;
        private System.Windows.Forms.ToolStripMenuItem tsmiRectangle;
        private System.Windows.Forms.ToolStripMenuItem tsmiCircular;
        private System.Windows.Forms.ToolStripMenuItem tsmiFormat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiHorizontalAlignment;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiVerticalAlignment;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentTop;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentMiddle;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignmentBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrontMost;
        private System.Windows.Forms.ToolStripMenuItem tsmiFront;
        private System.Windows.Forms.ToolStripMenuItem tsmiBack;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackMost;
        private System.Windows.Forms.ToolStrip tsrOperate;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbtnCut;
        private System.Windows.Forms.ToolStripButton tsbtnCopy;
        private System.Windows.Forms.ToolStripButton tsbtnPaste;
        private System.Windows.Forms.ToolStripButton tsbtnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbtnNewTextItem;
        private System.Windows.Forms.ToolStripButton tsbtnDataGrid;
        private System.Windows.Forms.ToolStripButton tsbtnAddGridColumn;
        private System.Windows.Forms.ToolStripButton tsbtnAddImage;
        private System.Windows.Forms.ToolStripButton tsbtnPageNumber;
        private System.Windows.Forms.ToolStripButton tsbtnAddAmount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnPaperSize;
        private System.Windows.Forms.ToolStripButton tsbtnBackgroundImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnRectangle;
        private System.Windows.Forms.ToolStripButton tsbtnCircle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentLeft;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentCenter;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentRight;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentTop;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentMiddle;
        private System.Windows.Forms.ToolStripButton tsbtnAlignmentBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbtnMoveTop;
        private System.Windows.Forms.ToolStripButton tsbtnMoveFront;
        private System.Windows.Forms.ToolStripButton tsbtnMoveUnder;
        private System.Windows.Forms.ToolStripButton tsbtnMoveBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tsbtnDetail;
        private Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox lbxInvoice;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label lblInvoiceType;
        private Brisalin.WinForm.Controls.TxtTextBox txtInvoiceName;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label lblInvoiceName;
        private Brisalin.WinForm.Controls.TxtTextBox txtInvoiceSize;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label dkInvoiceSize;
        private System.Windows.Forms.GroupBox gbxTextData;
        private System.Windows.Forms.GroupBox gbxDetailData;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView dgvText;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewComboBoxColumn InvoiceItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayoutItemID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColInvoiceItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCodeDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayoutGridItemID;
        private System.Windows.Forms.ToolStripMenuItem tsmiBarcode;
        private System.Windows.Forms.ToolStripMenuItem tsmiQRcode;
        private Brisalin.WinForm.Controls.TxtTextBox txtGoodsType;
        private Brisalin.WinForm.Controls.TxtTextBox txtRemarks;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label c_Label1;
        private System.Windows.Forms.ToolStripComboBox cbxMagnification;
        private System.Windows.Forms.ToolStripButton tsbtnPrintPreview;
        private Brisalin.WinForm.Controls.TxtTextBox txtLogo;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label c_Label2;
    }
}
