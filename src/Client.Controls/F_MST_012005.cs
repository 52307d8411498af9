/*
 * Shows a print preview of a layout and prints it, either as single sheets or as several copies
 * placed on a grid per page. On Load, the header text boxes and the layout bytes come from one of
 * two places. When LayoutID is positive they come from a service call; otherwise they come from
 * the public properties the caller set before showing the form. DataSource, if given, is then
 * bound to the preview box. The toolbar handlers copy the current option controls into lbxPreview
 * before each preview or print, and every page move refreshes the enabled state of the four
 * navigation buttons.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls.InvoiceLayout;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;


namespace Brisalin.LANLEVO.PRD.Client.Controls
{
	/// <summary>
	/// 小票预览
	/// </summary>
	public partial class F_MST_012005 : DKFormBase
	{
		/// <summary>
		/// 安排ID
		/// </summary>
		public int LayoutID { get; set; }

		/// <summary>
		/// 安排名称
		/// </summary>
		public string LayoutName { get; set; }

		/// <summary>
		/// 产品类型名称
		/// </summary>
		public string GoodsTypeName { get; set; }

		/// <summary>
		/// Logo名称
		/// </summary>
		public string LogoName { get; set; }

		/// <summary>
		/// 预览数据（Data：表头，DataDetail：明细）
		/// </summary>
		public DataSet DataSource { get; set; }

		/// <summary>
		/// 纸张尺寸名称
		/// </summary>
		public string PageSizeName { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		public string Remarks { get; set; }

		/// <summary>
		/// 画面数据
		/// </summary>
		public byte[] LayoutData { get; set; }

		/// <summary>
		/// 请求实体
		/// </summary>
		private ClientRequestEntity _clientRequestEntity = new ClientRequestEntity();

		/// <summary>
		/// 构造函数
		/// </summary>
		public F_MST_012005()
		{
			InitializeComponent();

			// Both dialogs edit the same PrintDocument the preview box prints with, so printer and
			// page choices made there apply to the next print.
			printDialog.Document = lbxPreview.PrintDocument;
			pageSetupDialog.Document = lbxPreview.PrintDocument;
			//	初始化页面文本
			InitializeControlText();
		}

		#region 事件

		/// <summary>
		/// 窗体装载事件
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void F_INV_0303_Load(object sender, EventArgs e)
		{
			// The order matters: the layout is read first, then data is bound to it, and the
			// navigation buttons are set last, once page counts exist.
			try
			{
				//	加载小票
				LoadInvoiceLayout();

				//	加载小票数据
				LoadInvoiceData();

				//	画面移动按钮设定
				SetMoveButtonEnable();
			}
			catch (Exception ex)
			{
				// The helpers below rethrow their exceptions, so any failure in loading ends here,
				// with the form's string, the method name and the caption.
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 页面设置
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnPageSetting_Click( object sender, EventArgs e )
		{
			try
			{
				//	显示设置页面用窗口
				this.pageSetupDialog.ShowDialog();
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 打印机设置
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnPrinterSetting_Click( object sender, EventArgs e )
		{
			try
			{
				this.printDialog.ShowDialog();
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 打印预览
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnPrintPreview_Click( object sender, EventArgs e )
		{
			try
			{
				// With no bound data the preview goes ahead without setting a print data source.
				if( this.lbxPreview.DataSource != null )
				{
					DataSet printDataSet = this.lbxPreview.DataSource as DataSet;

					// Printing gets a Copy of the bound DataSet, which holds both structure and
					// rows, rather than the DataSet itself.
					this.lbxPreview.PrintDataSource = printDataSet.Copy();
					this.lbxPreview.PrintDataMember = this.lbxPreview.DataMember;
				}

				// The landscape flag is read from pageSetupDialog's settings, so it follows
				// whatever the page dialog last set.
				this.lbxPreview.PrintAreaVisible = true;

				//	背景打印
				this.lbxPreview.PrintBackground = this.cbxBackground.Checked;

				//	页面方向
				this.lbxPreview.Landscape = pageSetupDialog.PageSettings.Landscape;

				//	1：单张打印
				if( this.rbtnSinglePrint.Checked == true )
				{
					//	余白设置
					this.lbxPreview.PrintOffsetX = (float)this.nmrToRight.Value;
					// In single mode only the two offsets, the copy count and the background flag
					// come from the form; the multi-sheet fields are not set.
					this.lbxPreview.PrintOffsetY = (float)this.nmrToBottom.Value;

					//	份数
					this.lbxPreview.NumberOfCopies = (int)this.nmrPrintCopy.Value;

					//	打印预览
					this.lbxPreview.PrintPreview();
				}
				else//	2：复数打印
				{
					// In multi mode the copy count comes from nmrPrintRecord, not nmrPrintCopy.
					// The grid counts have a minimum of 1 and become whole ints, so 3 across and 2
					// down places six items per page.
					this.lbxPreview.NumberOfCopies = (int)this.nmrPrintRecord.Value;
					this.lbxPreview.AllocationSkipCount = (int)this.nmrSkip.Value;
					this.lbxPreview.AllocationNumX = (int)this.nmrHorizontal.Value;
					this.lbxPreview.AllocationNumY = (int)this.nmrVertical.Value;
					// Spacing and margins allow one decimal place and are passed as floats, for
					// example 2.5 becomes 2.5f.
					this.lbxPreview.AllocationVirticalSpace = (float)this.nmrVerticalSpace.Value;
					this.lbxPreview.AllocationHorizontalSpace = (float)this.nmrHorizontalSpace.Value;
					this.lbxPreview.MarginLeft = (float)this.nmrLeft.Value;
					this.lbxPreview.MarginRight = (float)this.nmrRight.Value;
					this.lbxPreview.MarginTop = (float)this.nmrUpper.Value;
					this.lbxPreview.MarginBottom = (float)this.nmrBottom.Value;

					this.lbxPreview.AllocationPrintPreview();
				}
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 打印
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnPrint_Click( object sender, EventArgs e )
		{
			try
			{
				if( this.lbxPreview.DataSource != null )
				{
					DataSet printDataSet = this.lbxPreview.DataSource as DataSet;

					// Same snapshot step as in the preview handler, so a print and a preview see
					// the same data.
					this.lbxPreview.PrintDataSource = printDataSet.Copy();
					this.lbxPreview.PrintDataMember = this.lbxPreview.DataMember;
				}

				// PrintAreaVisible is set to true here and to false a few lines below; the later
				// value is the one in effect when printing starts.
				this.lbxPreview.PrintAreaVisible = true;
				//	背景打印
				this.lbxPreview.PrintBackground = this.cbxBackground.Checked;

				//	非打印区域隐藏
				this.lbxPreview.PrintAreaVisible = false;

				//	页面方向
				this.lbxPreview.Landscape = pageSetupDialog.PageSettings.Landscape;

				//	1：单张打印
				if( this.rbtnSinglePrint.Checked == true )
				{
					//	余白设置
					this.lbxPreview.PrintOffsetX = (float)this.nmrToRight.Value;
					this.lbxPreview.PrintOffsetY = (float)this.nmrToBottom.Value;

					//	份数
					this.lbxPreview.NumberOfCopies = (int)this.nmrPrintCopy.Value;

					// The single-sheet path prints at once, using the offsets and copy count just
					// set.
					this.lbxPreview.Print( true );
				}
				else//	2：复数打印
				{
					// These are the same values the multi-sheet preview sets, so the print matches
					// the last multi-sheet preview when the controls are unchanged.
					this.lbxPreview.NumberOfCopies = (int)this.nmrPrintRecord.Value;
					this.lbxPreview.AllocationSkipCount = (int)this.nmrSkip.Value;
					this.lbxPreview.AllocationNumX = (int)this.nmrHorizontal.Value;
					this.lbxPreview.AllocationNumY = (int)this.nmrVertical.Value;
					this.lbxPreview.AllocationVirticalSpace = (float)this.nmrVerticalSpace.Value;
					this.lbxPreview.AllocationHorizontalSpace = (float)this.nmrHorizontalSpace.Value;
					this.lbxPreview.MarginLeft = (float)this.nmrLeft.Value;
					this.lbxPreview.MarginRight = (float)this.nmrRight.Value;
					this.lbxPreview.MarginTop = (float)this.nmrUpper.Value;
					this.lbxPreview.MarginBottom = (float)this.nmrBottom.Value;

					this.lbxPreview.AllocationPrint();
				}
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 移动到第一页
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnFirst_Click( object sender, EventArgs e )
		{
			try
			{
				// Pages are numbered from 1, as the checks in SetMoveButtonEnable also assume.
				this.lbxPreview.SetPageNum( 1 );

				//	画面移动按钮设定
				SetMoveButtonEnable();
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 移动到前页
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnPrevious_Click( object sender, EventArgs e )
		{
			try
			{
				// The Previous button is disabled on page 1, so through the button this never asks
				// for page 0.
				this.lbxPreview.SetPageNum( this.lbxPreview.CurrentPageNum - 1 );

				//	画面移动按钮设定
				SetMoveButtonEnable();
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 移动到后页
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnNext_Click(object sender, EventArgs e )
		{
			try
			{
				// The Next button is disabled on the last page, so through the button this never
				// asks for a page past TotalPageNum.
				this.lbxPreview.SetPageNum( this.lbxPreview.CurrentPageNum +1 );

				//	画面移动按钮设定
				SetMoveButtonEnable();
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 移动到最后页
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnLast_Click(object sender, EventArgs e )
		{
			try
			{
				this.lbxPreview.SetPageNum( this.lbxPreview.TotalPageNum );

				//	画面移动按钮设定
				SetMoveButtonEnable();
			}
			catch( Exception ex )
			{
				ExceptionManager.HandleEventException( this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex );
			}
		}

		/// <summary>
		/// 关闭
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void tsbtnClose_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		/// <summary>
		/// 操作单张/多重 切换
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void rbtnSinglePrint_CheckedChanged(object sender, EventArgs e )
		{
			// Both radio buttons sit in pnlBack and form one group, so checking one unchecks the
			// other. Both handlers then fire and agree that exactly one option panel is enabled.
			this.gbxSinglePrint.Enabled = this.rbtnSinglePrint.Checked;
			this.gbxMultiPrint.Enabled = !this.rbtnSinglePrint.Checked;
		}

		/// <summary>
		/// 操作 多重/单张 切换
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void rbtnMultiPrint_CheckedChanged( object sender, EventArgs e )
		{
			this.gbxSinglePrint.Enabled = !this.rbtnMultiPrint.Checked;
			this.gbxMultiPrint.Enabled = this.rbtnMultiPrint.Checked;
		}

		#endregion

		#region 私有函数

		/// <summary>
		/// 初始化页面文本
		/// </summary>
		private void InitializeControlText()
		{
			// This replaces at run time the toolbar captions the designer set, and sets the window
			// title.
			this.Text = "条码打印预览";
			this.tsbtnPageSetting.Text = "页面设置(&G)";
			this.tsbtnPrinterSetting.Text = "打印机设置(&R)";
			this.tsbtnPrintPreview.Text = "打印预览(&W)";
			this.tsbtnPrint.Text = "打印(&P)";
			this.tsbtnClose.Text = "关闭(&X)";
		}

		/// <summary>
		/// 画面移动按钮设定
		/// </summary>
		private void SetMoveButtonEnable()
		{
			// Example: on page 1 of 3, First and Previous are off while Next and Last are on. On
			// page 1 of 1, all four are off.
			this.tsbtnFirst.Enabled = ( this.lbxPreview.CurrentPageNum == 1 ) ? false : true;
			this.tsbtnPrevious.Enabled = ( this.lbxPreview.CurrentPageNum == 1 ) ? false : true;
			this.tsbtnNext.Enabled = ( this.lbxPreview.CurrentPageNum == this.lbxPreview.TotalPageNum ) ? false : true;
			this.tsbtnLast.Enabled = ( this.lbxPreview.CurrentPageNum == this.lbxPreview.TotalPageNum ) ? false : true;
		}

		/// <summary>
		/// 返回打印小票的数据
		/// </summary>
		/// <returns></returns>
		private ServiceResultEntity GetInvoiceData( int invoiceLayoutID )
		{
			try
			{
				// A new request object is made on each call, so no properties are left over in the
				// field from an earlier request.
				_clientRequestEntity =new ClientRequestEntity();
				_clientRequestEntity.NameSpace = "InvoiceLayout";
				_clientRequestEntity.Name = "GetBarCodePrintLayout";
				// The layout ID is the only parameter; the service is chosen by the NameSpace and
				// Name strings above.
				_clientRequestEntity.Properties["LayoutID"] = invoiceLayoutID;
				ServiceResultEntity ssss = SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
				return ssss;

			}
			catch( Exception ex )
			{
				throw ex;
			}
		}
		/// <summary>
		/// 返回更新打印次数
		/// </summary>
		/// <returns></returns>
		private ServiceResultEntity SetUpdatePrintTimes()
		{
			return null;
		}

		/// <summary>
		/// 返回条码打印明细的数据
		/// </summary>
		/// <param name="invoiceLayoutID">条码打印布局ID</param>
		/// <returns></returns>
		private ServiceResultEntity GetInvoiceItemData( int invoiceLayoutID )
		{
			return null;
		}

		/// <summary>
		/// 加载小票
		/// </summary>
		private void LoadInvoiceLayout()
		{
			try
			{
				// A positive ID means the layout is fetched from the service. Zero or a negative
				// ID means the caller's properties, including LayoutData, are used as they are.
				if( this.LayoutID > 0 )
				{
					ServiceResultEntity serviceResult = GetInvoiceData( this.LayoutID );
					// If the service returns null, reading Data throws, and that exception reaches
					// the Load handler's catch.
					DataSet ds = serviceResult.Data;

					// This needs at least two tables, but only the first table's first row is
					// read; an empty first table throws on Rows[0].
					if( ds != null && ds.Tables.Count > 1 )
					{

						// The product type is shown as its name followed by its code in 【】
						// brackets.
						this.txtGoodsType.Text = ds.Tables[0].Rows[0]["goodstypename"].ToString()+"【"+ds.Tables[0].Rows[0]["goodstypecode"].ToString()+"】";
						this.txtInvoiceName.Text = ds.Tables[0].Rows[0]["LayoutName"].ToString();
						this.txtRemarks.Text = ds.Tables[0].Rows[0]["Remarks"].ToString();
						this.txtLogo.Text = ds.Tables[0].Rows[0]["LogoName"].ToString();
						// The {0:0} format rounds to whole millimetres, so a Width of 210.4 and a
						// Height of 297 give "210mm×297mm".
						this.txtInvoiceSize.Text = String.Format( "{0:0}mm×{1:0}mm", ds.Tables[0].Rows[0]["Width"], ds.Tables[0].Rows[0]["Height"] );

						// The layout is read only when the LayoutData column holds a byte array; a
						// DBNull value makes the as-cast give null, and the preview keeps its
						// current layout.
						Byte[] layoutBuffer = ds.Tables[0].Rows[0]["LayoutData"] as Byte[];
						if( layoutBuffer != null )
						{
							Boolean bResult = this.lbxPreview.ReadLayout( layoutBuffer );
						}
					}
				}
				else
				{
					this.txtGoodsType.Text = GoodsTypeName;
					this.txtInvoiceName.Text = LayoutName;
					this.txtRemarks.Text = Remarks;
					this.txtLogo.Text = LogoName;
					this.txtInvoiceSize.Text = PageSizeName;

					// On this path LayoutData goes straight to ReadLayout without the null check
					// used for the service result.
					this.lbxPreview.ReadLayout( LayoutData );
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}



		/// <summary>
		/// 加载小票数据
		/// </summary>
		private void LoadInvoiceData()
		{
			try
			{
				if( this.DataSource != null )
				{
					// FormatOutput mode with a DataSource bound shows real data; without data the
					// box switches to Design mode instead.
					this.lbxPreview.LayoutMode = LayoutMode.FormatOutput;
					this.lbxPreview.DataSource= this.DataSource;
					// The header table must be named "Data" and the detail table "DataDetail" to
					// match these member names.
					this.lbxPreview.DataMember = "Data";

					// The grid item is only queried after Load has read the layout; a layout with
					// no grid item gets header binding only.
					if( this.lbxPreview.OneGridItem != null )
					{
						this.lbxPreview.OneGridItem.GridDataMember = "DataDetail";
					}

					this.lbxPreview.GridDataSource = this.DataSource;
				}
				else
				{
					this.lbxPreview.LayoutMode = LayoutMode.Design;
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>
		/// 获取预览数据
		/// </summary>
		/// <returns>预览数据的Dataset</returns>
		private DataSet GetPreviewData()
		{
			try
			{
				DataSet ds = null;

				// The result is accepted only with one or two tables; any other count, or a null
				// result or Data, returns null.
				ServiceResultEntity serviceResult = GetInvoiceItemData( this.LayoutID );
				if( ( serviceResult != null ) && ( serviceResult.Data != null ) && ( serviceResult.Data.Tables.Count == 2 ) )
				{
					ds = serviceResult.Data;
					// The tables are renamed to the member names LoadInvoiceData binds, "Data" for
					// the header and "DataDetail" for the detail.
					ds.Tables[0].TableName = "Data";
					ds.Tables[1].TableName = "DataDetail";
				}
				else if( ( serviceResult != null ) && ( serviceResult.Data != null ) && ( serviceResult.Data.Tables.Count == 1 ) )
				{
					ds = serviceResult.Data;
					// With a single table, only the header name is set and no detail table exists.
					ds.Tables[0].TableName = "Data";
				}

				return ds;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		#endregion
	}
}
