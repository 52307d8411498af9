/*
 * Reprints a barcode label. A barcode, typed in or passed to PrintBarcode, is sent to the system
 * service, which answers with two tables: a layout table and a print-data table. The layout bytes
 * are loaded into layoutBox, the data is bound to it, and the label is printed the requested
 * number of times. The button handler, the Enter key and the static PrintBarcode all go through
 * PrintBarcodeIn; the static path reuses one hidden instance held in _thisForm.
 */
namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    using System;
    using System.Windows.Forms;
    using Brisalin.LANLEVO.PRD.WCF.Proxys;
    using Brisalin.LANLEVO.PRD.WCF.DataModels;
    using Brisalin.LANLEVO.PRD.Client.CommonModule;
    using System.Data;
    using System.Reflection;
    using Brisalin.WinForm.Controls.InvoiceLayout;

    /// <summary>
    /// 条码打印
    /// </summary>
    public class F_MST_013006 : DKFormBase
    {
        /// <summary>
        /// Created on the first PrintBarcode call and reused by every later call; the form is never
        /// shown, only its layoutBox is used for printing.
        /// </summary>
        private static F_MST_013006 _thisForm = null;

        /// <summary>
        /// 条码打印窗口
        /// </summary>
        public F_MST_013006()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry is ignored silently, with no message.
            string barCode = txtBarcode.Text.Trim();
            if (string.IsNullOrEmpty(barCode))
                return;
            // Falls back to one copy when the copies box is empty; the designer limits the box to
            // values 1 through 10.
            int copies = 1;
            if (txtPrintCopies.DataValue.HasValue)
            {
                copies = Convert.ToInt32(txtPrintCopies.DataValue);
            }

            try
            {
                this.PrintBarcodeIn(barCode, copies, true);
                // Clearing and refocusing lets the next scan follow at once; on failure the box is
                // cleared but focus is not set back.
                txtBarcode.Clear();
                txtBarcode.Focus();
            }
            catch (Exception ex)
            {
                txtBarcode.Clear();
                // Reported under this form's type name, this handler's name and the window
                // caption.
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// txtBarcode_KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A scanner that ends its input with Enter prints straight away; passing null for e is
            // harmless because btnPrint_Click never reads it.
            if (e.KeyChar == '\r')
            {
                this.btnPrint_Click(sender, null);
            }
        }

        private void PrintBarcodeIn(string barcode, int copies, bool inputCopies = false)
        {
            ServiceResultEntity result = this.DoAsync(() =>
            {
                // The barcode is the only property sent; Namespace and Name pick the print-data
                // query on the service side.
                ClientRequestEntity request = new ClientRequestEntity() { NameSpace = "MouldLableLayout", Name = "GetMouldLablePrintDATA" };
                request.Properties["Barcode"] = barcode;

                var result2 = SystemModuleProxy.Service.DoBarCodePrint(request);
                return result2;
            }
            );
            // On a non-success status the service's own message is shown and nothing is printed,
            // without throwing.
            if (result.Status != Basics.BaseResources.Constant.ServiceResultStatus.Success)
            {
                MessageBox.Show(result.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Table 0 is the layout and table 1 is the print data; any count other than 2 is
            // treated as no data.
            if (result.Data == null || result.Data.Tables.Count != 2)
            {
                MessageBox.Show("没有打印数据。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataTable layoutTable = result.Data.Tables[0];
            DataTable printDataTable = result.Data.Tables[1];

            if (layoutTable == null || layoutTable.Rows.Count == 0)
            {
                // The message reads the first print-data row, so this path needs that table to
                // hold at least one row.
                MessageBox.Show(string.Format("此产品类别【{0}】没有对应的打印模板。", printDataTable.Rows[0]["goodstypename"]), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            byte[] b;

            // Only the first layout row is used; when the cell is not a byte array, ReadLayout is
            // skipped and the box keeps whatever layout it already holds.
            b = layoutTable.Rows[0]["LayoutData"] as byte[];
            if (b != null)
            {
                this.layoutBox.ReadLayout(b);
            }

            // The preview is bound and redrawn first; the print source and copy count are then set
            // before Print is called.
            this.layoutBox.DataSource = printDataTable;
            this.layoutBox.Refresh();

            this.layoutBox.PrintDataSource = printDataTable;
            this.layoutBox.NumberOfCopies = copies;
            this.layoutBox.Print(true);
        }

        /// <summary>
        /// 打印条码
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <param name="copies">打印份数</param>
        /// <param name="owner">窗口</param>
        public static bool PrintBarcode(string barcode,int copies, Form owner)
        {
            if (_thisForm == null)
            {
                _thisForm = new F_MST_013006();
            }

            // The shared instance is created before this check runs, and the barcode is not
            // trimmed here, unlike the button path.
            if (string.IsNullOrEmpty(barcode))
                return false;
            try
            {
                _thisForm.PrintBarcodeIn(barcode, copies);
            }
            catch (Exception ex)
            {
                // The barcode travels with the wrapped error. With no owner it is rethrown to the
                // caller; otherwise it is reported under the owner and false is returned.
                // Warning-dialog exits inside PrintBarcodeIn do not throw, so they still return
                // true.
                ClientPrintException printEx = new ClientPrintException(barcode, ex);
                if (owner == null)
                    throw printEx;
                ExceptionManager.HandleEventException(owner.ToString(), MethodBase.GetCurrentMethod().Name, owner.Text, printEx);
                return false;
            }
            return true;
        }

        #region 窗口组件设计

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brisalin.LANLEVO.PRD.Client.Controls.F_MST_013006));
            this.txtBarcode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_TXT_BarCode();
            this.txtPrintCopies = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DGV_Digital();
            this.layoutBox = new Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox(Brisalin.WinForm.Controls.InvoiceLayout.LayoutMode.Run);
            this.c_Label1 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.c_Label2 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.btnPrint = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.SuspendLayout();
            // 
            // txtBarcode
            // 
            this.txtBarcode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarcode.BackgroundColor = System.Drawing.SystemColors.Window;
            this.txtBarcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBarcode.ErrorMessage = "";
            this.txtBarcode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarcode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBarcode.Location = new System.Drawing.Point(71, 12);
            this.txtBarcode.MaxLength = 50;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(159, 21);
            this.txtBarcode.TabIndex = 1;
            this.txtBarcode.TextValue = "";
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // txtPrintCopies
            // 
            this.txtPrintCopies.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrintCopies.BackgroundColor = System.Drawing.SystemColors.Window;
            this.txtPrintCopies.DataValue = 1;
            this.txtPrintCopies.EditingControlFormattedValue = "1";
            this.txtPrintCopies.ErrorMessage = "";
            this.txtPrintCopies.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrintCopies.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPrintCopies.IsMustInput = true;
            this.txtPrintCopies.Location = new System.Drawing.Point(295, 12);
            this.txtPrintCopies.MaxLength = 2;
            this.txtPrintCopies.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtPrintCopies.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPrintCopies.Name = "txtPrintCopies";
            this.txtPrintCopies.Number = new System.Drawing.Point(2, 0);
            this.txtPrintCopies.Size = new System.Drawing.Size(54, 21);
            this.txtPrintCopies.TabIndex = 2;
            this.txtPrintCopies.Text = "1";
            this.txtPrintCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintCopies.TextValue = "1";
            // 
            // layoutBox
            // 
            this.layoutBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutBox.GridDataSource = null;
            this.layoutBox.LayoutMode = Brisalin.WinForm.Controls.InvoiceLayout.LayoutMode.Run;
            this.layoutBox.Location = new System.Drawing.Point(12, 39);
            this.layoutBox.Name = "layoutBox";
            this.layoutBox.PaperSize = ((System.Drawing.Printing.PaperSize)(resources.GetObject("layoutBox.PaperSize")));
            this.layoutBox.PrinterSettings = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("layoutBox.PrinterSettings")));
            this.layoutBox.Size = new System.Drawing.Size(560, 498);
            this.layoutBox.TabIndex = 3;
            this.layoutBox.TabStop = false;
            // 
            // c_Label1
            // 
            this.c_Label1.AutoSize = true;
            this.c_Label1.BackColor = System.Drawing.Color.Transparent;
            this.c_Label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.c_Label1.IsMustInput = true;
            this.c_Label1.Location = new System.Drawing.Point(12, 15);
            this.c_Label1.Name = "c_Label1";
            this.c_Label1.Size = new System.Drawing.Size(53, 12);
            this.c_Label1.TabIndex = 4;
            this.c_Label1.Text = "产品条码";
            // 
            // c_Label2
            // 
            this.c_Label2.AutoSize = true;
            this.c_Label2.BackColor = System.Drawing.Color.Transparent;
            this.c_Label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.c_Label2.IsMustInput = true;
            this.c_Label2.Location = new System.Drawing.Point(236, 16);
            this.c_Label2.Name = "c_Label2";
            this.c_Label2.Size = new System.Drawing.Size(53, 12);
            this.c_Label2.TabIndex = 4;
            this.c_Label2.Text = "打印份数";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(355, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 33);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // F_MST_013006
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 562);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.c_Label2);
            this.Controls.Add(this.c_Label1);
            this.Controls.Add(this.layoutBox);
            this.Controls.Add(this.txtPrintCopies);
            this.Controls.Add(this.txtBarcode);
            this.Name = "F_MST_013006";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条码补打"; 
            this.Controls.SetChildIndex(this.txtBarcode, 0);
            this.Controls.SetChildIndex(this.txtPrintCopies, 0);
            this.Controls.SetChildIndex(this.layoutBox, 0);
            this.Controls.SetChildIndex(this.c_Label1, 0);
            this.Controls.SetChildIndex(this.c_Label2, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Basics.BaseControls.C_TXT_BarCode txtBarcode;
        private Basics.BaseControls.C_DGV_Digital txtPrintCopies;
        private LayoutBox layoutBox;
        private Basics.BaseControls.C_Label c_Label1;
        private Basics.BaseControls.C_Label c_Label2;
        private Basics.BaseControls.C_Button btnPrint;
    }
}
