/*
 * Reprints a product barcode label from an entered barcode and copy count. The barcode is sent to
 * a service, which returns a layout template and product data. The template is loaded into the
 * layoutBox, the data is bound to it, and the label is printed. The static PrintBarcode method
 * does the same work through one cached, hidden instance of the form. In that path the product's
 * stored print count can replace the caller's copy count. On failure, the form clears the barcode
 * box and reports the error. The static path wraps the error, then either rethrows it or reports
 * it and returns false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls.InvoiceLayout;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    public class F_MST_012006 : DKFormBase
    {
        private C_TXT_BarCode txtBarcode;
        private C_DGV_Digital txtPrintCopies;
        private LayoutBox layoutBox;
        private C_Label c_Label1;
        private C_Label c_Label2;
        private C_Button btnPrint;
        private System.ComponentModel.IContainer components = null;

        public F_MST_012006()
        {
            InitializeComponent();
        }

        #region  private method

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            string barcode = this.txtBarcode.Text.Trim();
            if (string.IsNullOrEmpty(barcode))
            {
                return;
            }
            // Falls back to one copy when the count box has no value. InitializeComponent gives
            // that box a range of 1 to 10.
            int copies = 1;
            if (this.txtPrintCopies.DataValue != null)
            {
                copies = Convert.ToInt32(this.txtPrintCopies.DataValue);
            }
            try
            {
                // Passing true keeps the entered count as-is and sends IsGBarcode as false.
                PrintBarcodeIn(barcode, copies, true);
                this.txtBarcode.Clear();
                this.txtBarcode.Focus();
            }
            catch (Exception ex)
            {
                // The box is cleared on failure as well, so the next scan starts from an empty
                // box.
                this.txtBarcode.Clear();
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter (char 13) runs the same path as the button. The null EventArgs is never
                // read by that handler.
                btnPrint_Click(sender, null);
            }
        }

        #endregion

        /// <summary>
        /// 打印条码
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="copies">当inputCopies=false时是补打份数</param>
        /// <param name="inputCopies">是否指定打印份数</param>
        private void PrintBarcodeIn(string barcode, int copies, bool inputCopies = false)
        {
            OutputLog.Trace(LogPriority.Low, "PrintBarcodeIn", "begin", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"));
            ServiceResultEntity ret = this.DoAsync(() =>
            {
                ClientRequestEntity req = new ClientRequestEntity();
                req.NameSpace = "InvoiceLayout";
                req.Name = "GetBarCodePrintDATA";
                req.Properties["Barcode"] = barcode;
                // Only the static reprint path, which leaves inputCopies false, sends this flag as
                // true.
                req.Properties["IsGBarcode"] = !inputCopies;
                return SystemModuleProxy.Service.DoBarCodePrint(req);
            });
            if (ret.Status != Basics.BaseResources.Constant.ServiceResultStatus.Success)
            {
                MessageBox.Show(ret.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The reply must hold exactly two tables, with the layout first and the product data
            // second. Any other table count is treated as no data.
            if (ret.Data == null || ret.Data.Tables.Count != 2)
            {
                MessageBox.Show("没有打印数据。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable tblLayout = ret.Data.Tables[0];
            DataTable tblProduct = ret.Data.Tables[1];
            if (tblLayout == null || tblLayout.Rows.Count == 0)
            {
                MessageBox.Show(string.Format("此产品类别【{0}】没有对应的打印模板。", tblProduct.Rows[0]["goodstypename"]), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // If LayoutData is not a byte array, the layoutBox keeps whatever layout it loaded
            // earlier. This matters for the cached instance.
            byte[] data = tblLayout.Rows[0]["LayoutData"] as byte[];
            if (data != null)
            {
                this.layoutBox.ReadLayout(data);
            }
            // Example: a static call with copies=1 and printcopies=3 prints 3 copies. A
            // printcopies value of 0 or less keeps the caller's count.
            if (!inputCopies)
            {
                if (tblProduct.Rows.Count > 0)
                {
                    int iTemp = Convert.ToInt32(tblProduct.Rows[0]["printcopies"]);
                    if (iTemp > 0)
                    {
                        copies = iTemp;
                    }
                }
            }
            // The data is bound and redrawn for display first. The print source and copy count
            // must be set before Print is called.
            this.layoutBox.DataSource = tblProduct;
            this.layoutBox.Refresh();
            this.layoutBox.PrintDataSource = tblProduct;
            this.layoutBox.NumberOfCopies = copies;
            this.layoutBox.Print(true);
            return;
        }

        /// <summary>
        /// Created on the first static call and reused afterwards, so the loaded layout carries
        /// over between reprints.
        /// </summary>
        private static F_MST_012006 _thisForm = null;
        /// <summary>
        /// 补打条码
        /// </summary>
        /// <param name="barcode">条码字符</param>
        /// <param name="copies">打印份数</param>
        /// <returns>打印无异常返回true，否则返回false</returns>
        public static bool PrintBarcode(string barcode, int copies, Form owner)
        {
            if (_thisForm == null)
            {
                _thisForm = new F_MST_012006();
            }
            // The instance is created before the barcode check, so even a call with an empty
            // barcode creates it.
            if (string.IsNullOrEmpty(barcode))
            {
                return false;
            }
            try
            {
                _thisForm.PrintBarcodeIn(barcode, copies);
            }
            catch (Exception ex)
            {
                var printEx = new ClientPrintException(barcode, ex);
                // Without an owner, the wrapped exception reaches the caller. With an owner, it is
                // reported under the owner's name and the method returns false.
                if (owner == null)
                {
                    throw printEx;
                }
                ExceptionManager.HandleEventException(owner.ToString(), MethodBase.GetCurrentMethod().Name, owner.Text, printEx);
                return false;
            }
            return true;
        }

        #region  windows window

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_MST_012006));
            this.txtBarcode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_TXT_BarCode();
            this.txtPrintCopies = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DGV_Digital();
            this.layoutBox = new Brisalin.WinForm.Controls.InvoiceLayout.LayoutBox(Brisalin.WinForm.Controls.InvoiceLayout.LayoutMode.Print);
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
            this.txtPrintCopies.DataValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.layoutBox.LayoutMode = Brisalin.WinForm.Controls.InvoiceLayout.LayoutMode.Print;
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
            // F_MST_012006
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
            this.Name = "F_MST_012006";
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
    }
}
