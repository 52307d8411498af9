/*
 * Turns a code typed into a lookup cell of a C_DataGridView into rows of the grid's bound
 * DataTable, using a selection dialog that each call creates and discards. Each public static
 * method handles one kind of record and mostly follows the same path: read the edited cell text,
 * return early when it is blank or unchanged from codeValue, and show the dialog. On OK the method
 * removes the edited row, drops rows whose key column is empty, and appends the picked rows whose
 * key is not already present; on cancel it puts codeValue back and sweeps blank rows. The grid's
 * DataSource must be a DataTable whose column names match the dialog's result table, and that
 * table is changed in place. The procedure and transfer methods instead write into the existing
 * row or append one row, and they return the grid's own table rather than a copy.
 */
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using System;
using System.Data;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// Holds only static members and no fields; all state lives in the grid passed in, its bound
    /// DataTable and the dialog instance each method creates.
    /// </summary>
    public class FormUtility
    {
        #region 引用Goods表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindGoodsRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Goods lookup, only for a cell named "GoodsCode"; any other searchName returns null
            // and leaves the grid untouched. codeValue is the value the cell held before editing.
            // It is the dialog's first preset code and the value written back on blank input or
            // cancel. Returns null on the early exits, a copy of the dialog's selection after OK,
            // and an empty table named "dataTable" after cancel.
            try
            {
                // Default result with no columns and no rows; it is what the caller receives after
                // a cancel.
                var selTable = new DataTable("dataTable");

                // The preset code set here is overwritten below with the text being typed, so the
                // dialog searches for the new input rather than the old code.
                var selectGoods = new F_SelectGoods { SetGoodsCode = codeValue };
                // Captured before any removal. Later steps read dataRow.Index, which follows the
                // row's position in the grid, while rowIndex stays the number passed in.
                var dataRow = dataGridView.Rows[rowIndex];
                // Remembered so the cursor can return to the same column of rowIndex after the
                // edited row has been replaced by the picked rows.
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("GoodsCode".Equals(searchName))
                {
                    // EditedFormattedValue is the text still in the editor, not the committed
                    // Value; adding "" turns a null into an empty string instead of throwing.
                    selectGoods.SetGoodsCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank or whitespace-only input opens no dialog. A non-empty codeValue is written
                // back so the cell shows its previous code again, and null tells the caller
                // nothing was bound. Example: codeValue "G01" and the user erases the cell, so the
                // cell returns to "G01".
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // Compares codeValue with the committed Value as text. If they are equal the user
                // left the code as it was, so no dialog is needed. Example: codeValue "G01" and
                // Value "G01" returns null; Value "G0" goes on to the dialog.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                // ShowDialog is modal, so the merging below runs only after the user confirms.
                if (selectGoods.ShowDialog().Equals(DialogResult.OK))
                {
                    // A null selection or a grid with no DataTable behind it ends the call with
                    // null, before the edited row is removed.
                    var selectTable = selectGoods.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable) dataGridView.DataSource == null) return null;

                    // The edited row is removed so the picked rows can take its place. For a
                    // DataTable-bound grid the removal reaches the bound table, where a row can
                    // remain with RowState Deleted; that is why every loop below skips Deleted
                    // rows.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    // The caller gets its own copy of the selection, separate from the dialog's
                    // table.
                    selTable = selectTable.Copy();

                    // After OK, an empty selection leaves the grid without the edited row and adds
                    // nothing; the returned copy is then also empty.
                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable) dataGridView.DataSource;

                        #region 清除空白行
                        // Walks backwards so that RemoveAt does not shift the indexes still to be
                        // visited. Rows whose GoodsID is empty or DBNull are removed. As a result,
                        // every live row left has a key that the Convert.ToInt32 comparison below
                        // can read.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["GoodsID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        // Set back to true for each picked row; it stays true only when no live
                        // row of the grid table has the same GoodsID.
                        var isAddNewRow = true;

                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;
                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    // Both keys go through Convert.ToInt32, so GoodsID must hold
                                    // an integer or a numeric string in both tables; any other
                                    // value throws, and the catch passes the exception on.
                                    // Example: the grid holds GoodsID 5 and 7 and the picks are 7
                                    // and 9, so 7 is skipped and only 9 is appended.
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["GoodsID"]) ==
                                         Convert.ToInt32(sourceTable.Rows[j]["GoodsID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // NewRow gives the grid table's schema and column defaults; the
                                // row is not in the table until Rows.Add.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    // Copies only columns that both tables have. "Sel" is the tick
                                    // column of the selection and is never copied, and columns
                                    // missing from the grid table are ignored.
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                // A newly added row always starts with "Sel" at 0.
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                // Columns the selection could not fill stay DBNull. Every grid
                                // column is therefore made nullable before Rows.Add, which would
                                // otherwise throw NoNullAllowedException. The change stays on the
                                // table after this call.
                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable) dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // Puts the cursor on rowIndex in the original column. After the removal
                        // this is whichever row now sits at that position, and rowIndex must still
                        // be a valid grid row or the setter throws.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        // Passes Keys.Return to the grid's ProcessRightKey, which in a standard
                        // DataGridView moves the current cell one column on, so data entry
                        // continues past the lookup cell.
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // On cancel the previous code goes back into the cell, so a half-typed code is
                    // not kept.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable) dataGridView.DataSource;

                    // A row with no previous code was a fresh entry line, so cancelling removes it
                    // from the grid.
                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    // The same backward sweep as on OK: live rows with an empty GoodsID are
                    // removed from the bound table, so abandoned blank lines do not remain.
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["GoodsID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                // Reached after OK, with a copy of the selection that may be empty, or after
                // cancel, with the empty default table.
                return selTable;
            }
            catch (Exception exc)
            {
                // Any failure, such as an unknown column name or an index out of range, goes back
                // to the caller.
                throw exc;
            }
        }

        #endregion

        #region Staff表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindStaffRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue, int userId, bool isSelectOne)
        {
            // Staff lookup through the S_CMN_010 dialog, only for a cell named "StaffCode". userId
            // and isSelectOne are handed to the dialog. isSelectOne also chooses between writing
            // the first pick into the edited row and merging all picks as new rows keyed by
            // Staffid. Returns null on the early exits and in single mode, a copy of the selection
            // after a multi-row OK, and the empty default table after cancel.
            try
            {
                var selTable = new DataTable("dataTable");
                // Both settings are assigned before ShowDialog, so the dialog has them when it
                // opens.
                var selectDefine = new S_CMN_010 { UserId = userId, IsSelectOne = isSelectOne };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("StaffCode".Equals(searchName))
                {
                    // The typed text becomes the dialog's search code; a null editor value reads
                    // as an empty string.
                    selectDefine.StaffCode1 = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input opens no dialog: a non-empty codeValue is restored and null is
                // returned.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // The committed value still equals codeValue, so the staff member is unchanged and
                // the method returns null.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                // The single-row and multi-row handling both read the dialog's table only after
                // OK.
                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable) dataGridView.DataSource == null) return null;

                    // Single mode fills the edited row in place instead of replacing it. Rows[0]
                    // requires at least one picked row. StaffCode, StaffName, StaffId and JobsName
                    // must be grid columns, because the cell indexer throws for an unknown name.
                    // The four columns tested below are optional.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = selectTable.Rows[0]["StaffCode"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffName"].Value = selectTable.Rows[0]["StaffName"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffId"].Value = selectTable.Rows[0]["StaffId"].ToString();
                        dataGridView.Rows[rowIndex].Cells["JobsName"].Value = selectTable.Rows[0]["JobsName"].ToString();
                        // Each optional column is written only when the grid defines it, so one
                        // method serves grids that show different staff details.
                        if (dataGridView.Columns["Jobs"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["Jobs"].Value = selectTable.Rows[0]["Jobs"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatus"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatus"].Value = selectTable.Rows[0]["StaffStatus"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatusName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatusName"].Value = selectTable.Rows[0]["StaffStatusName"].ToString();

                        }
                        if (dataGridView.Columns["OrganizationName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["OrganizationName"].Value = selectTable.Rows[0]["OrganizationName"].ToString();

                        }
                        // Single mode ends here with null: no row is removed, no blank rows are
                        // swept and the cursor is not moved.
                        return null;
                    }
                    // Multi mode replaces the edited row with the picked staff members, as the
                    // goods lookup does.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var dataSource = (DataTable) dataGridView.DataSource;

                        #region 清除空白行
                        // Removes live rows whose Staffid is empty, walking backwards. DataTable
                        // column lookup falls back to a case-insensitive match, so "Staffid" also
                        // finds a column named "StaffId".
                        for (var i = dataSource.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dataSource.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(dataSource.Rows[i]["Staffid"] + ""))
                            {
                                dataSource.Rows.RemoveAt(i);
                            }
                        }
                        #endregion

                        var newRow = true;

                        // Each picked staff member is appended only when no live grid row has the
                        // same Staffid as an integer. Example: the grid holds 12 and 15 and the
                        // picks are 15 and 20, so only 20 is added.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            newRow = true;
                            if (dataSource != null)
                            {
                                for (var j = 0; j < dataSource.Rows.Count; j++)
                                {
                                    if ((dataSource.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["Staffid"]) ==
                                            Convert.ToInt32(dataSource.Rows[j]["Staffid"])))
                                    {
                                        newRow = false;
                                        break;
                                    }
                                }
                            }

                            if (newRow)
                            {
                                // Builds the new row from shared columns except "Sel", sets "Sel"
                                // to 0, and makes every grid column nullable so the unfilled ones
                                // do not block Rows.Add.
                                var dataR = dataSource.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (dataSource.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (dataSource.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in dataSource.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable) dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }

                        // The cursor returns to the original column of rowIndex and moves on
                        // through ProcessRightKey; rowIndex must still be a valid grid row.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel in single mode blanks the StaffCode cell instead of restoring
                    // codeValue, and returns null without sweeping.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = "";
                        return null;
                    }
                    // Cancel in multi mode restores the old code, removes the row when there was
                    // none, then sweeps rows with an empty Staffid.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable) dataGridView.DataSource;
                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["Staffid"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        public static DataTable BindClassStaffRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
           string codeValue, int userId, bool isSelectOne)
        {
            // Follows BindStaffRowDataSource step for step with the same dialog and parameters.
            // The only difference is single mode: the job name goes into an "SJobsName" cell, and
            // the picked OrganizationID is also written when the grid has an "SOrganizationId"
            // column.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_010 { UserId = userId, IsSelectOne = isSelectOne };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("StaffCode".Equals(searchName))
                {
                    // The text being typed is the search code handed to the dialog.
                    selectDefine.StaffCode1 = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input: a non-empty codeValue is restored and null is returned without a
                // lookup.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // Unchanged from codeValue, so no dialog opens.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // Single mode writes the first picked row into the edited row. JobsName is
                    // written to "SJobsName" here, so that grid column must exist, along with
                    // StaffCode, StaffName and StaffId; Rows[0] requires at least one pick.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = selectTable.Rows[0]["StaffCode"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffName"].Value = selectTable.Rows[0]["StaffName"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffId"].Value = selectTable.Rows[0]["StaffId"].ToString();
                        dataGridView.Rows[rowIndex].Cells["SJobsName"].Value = selectTable.Rows[0]["JobsName"].ToString();
                        if (dataGridView.Columns["Jobs"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["Jobs"].Value = selectTable.Rows[0]["Jobs"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatus"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatus"].Value = selectTable.Rows[0]["StaffStatus"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatusName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatusName"].Value = selectTable.Rows[0]["StaffStatusName"].ToString();

                        }
                        if (dataGridView.Columns["OrganizationName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["OrganizationName"].Value = selectTable.Rows[0]["OrganizationName"].ToString();

                        }
                        // Source and target names differ: the selection's OrganizationID goes into
                        // the grid's SOrganizationId column, and only when the grid has one.
                        if (dataGridView.Columns["SOrganizationId"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["SOrganizationId"].Value = selectTable.Rows[0]["OrganizationID"].ToString();
                        }
                        // Single mode returns null with the grid's row count unchanged.
                        return null;
                    }

                    // Multi mode removes the edited row and merges the picks in its place.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var dataSource = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Backward sweep of live rows with an empty Staffid, so that the integer
                        // comparison below never meets an empty key.
                        for (var i = dataSource.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dataSource.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(dataSource.Rows[i]["Staffid"] + ""))
                            {
                                dataSource.Rows.RemoveAt(i);
                            }
                        }
                        #endregion

                        var newRow = true;

                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            newRow = true;
                            if (dataSource != null)
                            {
                                // Duplicate test by Staffid as an integer; a pick matching any
                                // live grid row is skipped, and unmatched picks are appended.
                                for (var j = 0; j < dataSource.Rows.Count; j++)
                                {
                                    if ((dataSource.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["Staffid"]) ==
                                            Convert.ToInt32(dataSource.Rows[j]["Staffid"])))
                                    {
                                        newRow = false;
                                        break;
                                    }
                                }
                            }

                            if (newRow)
                            {
                                var dataR = dataSource.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (dataSource.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (dataSource.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                // Unfilled columns stay DBNull, so AllowDBNull is relaxed on every
                                // grid column before the row is added.
                                foreach (DataColumn col in dataSource.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }

                        // Back to the original column of rowIndex, then forward through
                        // ProcessRightKey.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel in single mode clears StaffCode and returns null.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = "";
                        return null;
                    }
                    // Cancel in multi mode restores codeValue, removes an entry line that had no
                    // code, and sweeps rows with an empty Staffid.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;
                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["Staffid"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region 引用S_Sys_User表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindUserRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // User lookup through the S_CMN_013 dialog, only for a cell named "UserCode". It
            // merges picks keyed by UserID into the grid table, with the same early exits, OK path
            // and cancel path as the goods lookup.
            try
            {
                var selTable = new DataTable("dataTable");
                // SetUserCode starts as codeValue and is replaced below by the typed text once the
                // cell name is accepted.
                var selectDefine = new S_CMN_013 { SetUserCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("UserCode".Equals(searchName))
                {
                    // The edited text, or an empty string for null, becomes the dialog's search
                    // code.
                    selectDefine.SetUserCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input restores a non-empty codeValue and returns null; the dialog is not
                // shown.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // A committed value equal to codeValue means no change, so the method returns
                // null.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // The edited row is removed before merging. Its bound row may stay in the
                    // table as Deleted, which the loops below skip.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Backward sweep of live rows with an empty UserID. After it, every live
                        // row has a UserID that Convert.ToInt32 can read, provided it is numeric.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // For each picked user, checks the live grid rows for the same UserID and
                        // appends the user only when none matches.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;
                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    // Example: the grid holds UserID 3 and the picks are 3 and 8,
                                    // so 3 is skipped and 8 is appended with "Sel" at 0.
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["UserID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["UserID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // Shared columns except "Sel" are copied; grid columns the
                                // selection lacks stay DBNull.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;
                               
                              // Every grid column is made nullable so that Rows.Add accepts the
                              // DBNull columns.
                              foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // Cursor back to rowIndex in its original column, then forward through
                        // ProcessRightKey.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel: old code back in the cell, the row is removed if the old code was
                    // empty, then rows with an empty UserID are swept.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region 引用S_Sys_User表作审核人

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindUserRowDataSource2(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Same steps as BindUserRowDataSource, with the same dialog and UserID key, except
            // that the lookup cell must be named "UserCode1". A grid can therefore carry a second
            // user lookup column handled by its own method.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_013 { SetUserCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("UserCode1".Equals(searchName))
                {
                    // Search code taken from the text being typed in "UserCode1".
                    selectDefine.SetUserCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input: restore codeValue when it has text, then return null.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // No change from codeValue, so no dialog.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // On OK the edited row is removed, and the merge below puts the picked users
                    // in its place.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Rows with an empty UserID are removed from the end backwards, skipping
                        // Deleted ones.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // Appends a picked user only if its integer UserID is not already on a
                        // live row.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;
                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["UserID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["UserID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // The new row takes shared columns except "Sel"; "Sel" is set to 0
                                // and all grid columns are made nullable before the add.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // The cursor goes back to the original column at rowIndex and then moves
                        // on.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, removes an entry line that had no code, and
                    // sweeps rows with an empty UserID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region 不良代码表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindDefectRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Defect lookup through the S_CMN_014 dialog, only for a cell named "DefectCode".
            // Picks are merged keyed by DefectID, with the same early exits and cancel handling as
            // the goods lookup.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_014 { SetDefectCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("DefectCode".Equals(searchName))
                {
                    // The typed text replaces the preset code as the dialog's search value.
                    selectDefine.SetDefectCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input: a non-empty codeValue is restored, and null is returned without a
                // lookup.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }

                    return null;
                }

                // The cell still holds codeValue, so the method returns null.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // The edited row is removed from the grid, and through the binding from its
                    // table, before the picks are merged.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Sweep of live rows with an empty DefectID, from last to first, so that
                        // removals do not skip rows.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["DefectID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // Duplicate test on DefectID as an integer. Example: the grid holds 21 and
                        // the picks are 21 and 34, so only 34 is added.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;
                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["DefectID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["DefectID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // New row from shared columns except "Sel", which is set to 0;
                                // nullable columns allow the unfilled ones to stay DBNull.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // Cursor back to the original column of rowIndex, then forward.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, drops a row that had no code, and sweeps rows
                    // with an empty DefectID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["DefectID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        //复判不良代码表
        public static DataTable BindDefectRowRepeatDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
           string codeValue)
        {
            // Defect lookup for a cell named "DefectCode" or "MissDefectCode", through the same
            // dialog as BindDefectRowDataSource. After OK, every picked defect is appended even
            // when its DefectID is already in the grid table. The blank-row sweep and the cancel
            // path match the plain defect lookup.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_014 { SetDefectCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("DefectCode".Equals(searchName) || "MissDefectCode".Equals(searchName))
                {
                    // Either accepted cell name supplies the search code from the text being
                    // typed.
                    selectDefine.SetDefectCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input restores a non-empty codeValue and returns null.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }

                    return null;
                }

                // Unchanged from codeValue, so no dialog.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // The edited row is removed before the picks are added.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Live rows with an empty DefectID are swept away backwards.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["DefectID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            // isAddNewRow is set to true right before the test, so each pick is
                            // added without a duplicate check. Example: the grid holds DefectID 3
                            // and the picks are 3 and 4, so both are appended and the table then
                            // has two rows with DefectID 3.
                            isAddNewRow = true;
                            if (isAddNewRow)
                            {
                                // Fills shared columns except "Sel", sets "Sel" to 0, and relaxes
                                // AllowDBNull before adding to the bound table.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // The cursor returns to rowIndex in its original column and moves on.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, removes a row that had no code, and sweeps rows
                    // with an empty DefectID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["DefectID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #region 作业代码表引用一条

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindJobsOneRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Single job lookup through the S_CMN_008 dialog for a cell named "JobsCode" or
            // "MissJobsCode". There is no blank-input or unchanged-value return, so the dialog
            // opens whenever the name matches. On OK it writes into the edited row in place; it
            // never adds or removes rows. It returns the empty default table, or null when
            // searchName does not match.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectJobs = new S_CMN_008 { SetJobsCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("JobsCode".Equals(searchName) || "MissJobsCode".Equals(searchName))
                {
                    // The text being typed replaces codeValue as the dialog's search code.
                    selectJobs.SetJobsCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                if (selectJobs.ShowDialog().Equals(DialogResult.OK))
                {
                    // The column list comes from the dialog's DataSource, while the values come
                    // from its JobsRow. Only columns the grid also has are written, so a column
                    // unknown to the grid is skipped, but JobsRow must have every column that is
                    // written.
                    foreach (DataColumn selectTableCol in selectJobs.DataSource.Columns)
                    {
                        if (dataGridView.Columns.Contains(selectTableCol.ColumnName))
                        {
                            dataRow.Cells[selectTableCol.ColumnName].Value =
                                selectJobs.JobsRow[selectTableCol.ColumnName];
                        }
                    }
                }
                else
                {
                    // On cancel the cell goes back to codeValue and the row stays otherwise
                    // unchanged.
                    dataRow.Cells[searchName].Value = codeValue;
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region 作业代码表引用多条

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindJobsRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Multi job lookup through the S_CMN_018 dialog, only for a cell named "JobsCode".
            // Picks are merged keyed by JobsID. It differs from the goods lookup only in how it
            // handles blank input.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_018 { SetJobsCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("JobsCode".Equals(searchName))
                {
                    // Search code taken from the text being typed.
                    selectDefine.SetJobsCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    // Blank input with a previous code restores that code. With no previous code
                    // the grid row is removed at once, unlike most lookups here, which leave an
                    // empty line in place.
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    else
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    return null;
                }

                // The committed value equals codeValue, so nothing changed and null is returned.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // On OK the edited row is removed so that the picked jobs replace it.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        #region 清除空白行
                        // Backward sweep of live rows with an empty JobsID, skipping rows already
                        // marked Deleted.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["JobsID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // Each picked job is compared with every live grid row by JobsID as an
                        // integer and appended only when unmatched.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;

                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["JobsID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["JobsID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // Copies shared columns except "Sel", sets "Sel" to 0, and makes
                                // all grid columns nullable so the row can be added with gaps.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // The cursor goes back to the original column of rowIndex, then forward
                        // through ProcessRightKey.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, removes the row if the code was empty, and sweeps
                    // rows with an empty JobsID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["JobsID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion


        #region 引用Manager（经理）表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindManagerRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName, string codeValue, int managerSalaryID, bool isSelectOne)
        {
            // Same steps as BindStaffRowDataSource, including single mode and multi mode, but
            // through the TAT_CMN_001 dialog, which receives managerSalaryID instead of a user id.
            // Multi mode merges picks keyed by Staffid.
            try
            {
                var selTable = new DataTable("dataTable");
                // managerSalaryID and isSelectOne are set before the dialog opens.
                var selectDefine = new TAT_CMN_001 { ManagerSalaryID = managerSalaryID, IsSelectOne = isSelectOne };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("StaffCode".Equals(searchName))
                {
                    // Only "StaffCode" is accepted as a cell name; the typed text becomes the
                    // search code.
                    selectDefine.StaffCode1 = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input: restore a non-empty codeValue and return null.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // The cell still holds codeValue, so nothing is looked up.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // Single mode copies the first pick into the edited row and returns null.
                    // Rows[0] requires at least one pick, and StaffCode, StaffName, StaffId and
                    // JobsName must be grid columns; the other four are written only when present.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = selectTable.Rows[0]["StaffCode"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffName"].Value = selectTable.Rows[0]["StaffName"].ToString();
                        dataGridView.Rows[rowIndex].Cells["StaffId"].Value = selectTable.Rows[0]["StaffId"].ToString();
                        dataGridView.Rows[rowIndex].Cells["JobsName"].Value = selectTable.Rows[0]["JobsName"].ToString();
                        if (dataGridView.Columns["Jobs"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["Jobs"].Value = selectTable.Rows[0]["Jobs"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatus"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatus"].Value = selectTable.Rows[0]["StaffStatus"].ToString();

                        }
                        if (dataGridView.Columns["StaffStatusName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["StaffStatusName"].Value = selectTable.Rows[0]["StaffStatusName"].ToString();

                        }
                        if (dataGridView.Columns["OrganizationName"] != null)
                        {
                            dataGridView.Rows[rowIndex].Cells["OrganizationName"].Value = selectTable.Rows[0]["OrganizationName"].ToString();

                        }
                        return null;
                    }
                    // Multi mode removes the edited row before merging the picks.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var dataSource = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Live rows with an empty Staffid are removed backwards; the
                        // case-insensitive column lookup lets "Staffid" match "StaffId".
                        for (var i = dataSource.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dataSource.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(dataSource.Rows[i]["Staffid"] + ""))
                            {
                                dataSource.Rows.RemoveAt(i);
                            }
                        }
                        #endregion

                        var newRow = true;

                        // Appends each picked person whose integer Staffid is not already on a
                        // live row.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            newRow = true;
                            if (dataSource != null)
                            {
                                for (var j = 0; j < dataSource.Rows.Count; j++)
                                {
                                    if ((dataSource.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["Staffid"]) ==
                                            Convert.ToInt32(dataSource.Rows[j]["Staffid"])))
                                    {
                                        newRow = false;
                                        break;
                                    }
                                }
                            }

                            if (newRow)
                            {
                                // New row with shared columns except "Sel", "Sel" set to 0, and
                                // nullable columns so that gaps are accepted.
                                var dataR = dataSource.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (dataSource.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (dataSource.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in dataSource.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }

                        // Cursor back to the original column at rowIndex, then forward.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Single-mode cancel clears StaffCode and returns null.
                    if (isSelectOne)
                    {
                        dataGridView.Rows[rowIndex].Cells["StaffCode"].Value = "";
                        return null;
                    }
                    // Multi-mode cancel restores codeValue, drops a codeless row, and sweeps rows
                    // with an empty Staffid.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;
                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["Staffid"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region 工序查询

        /// <summary>
        /// Procedure lookup through the S_CMN_016 dialog built with flag; searchName is not checked
        /// against a fixed name. With flag 1 it merges every ticked procedure from the dialog,
        /// keyed by ProcedureID. With any other flag it builds one new row from the first row of
        /// dataSource plus the picked procedure. After OK or cancel it returns the grid's own bound
        /// table, not a copy.
        /// </summary>
        public static DataTable BindtProcedureRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName, string codeValue, int flag, DataTable dataSource)
        {
            try
            {
                //C_DataGridView是格子属性，主要用来判断新增或修改。
                //dataGridView为添加或修改的网格，rowIndex为行索引项 searchName为查找的名称  CodeValue为要匹配的代码   flag==1 查询工艺对应的工序返回多笔引用，反之查询工序返回一笔引用
                var selTable = new DataTable("dataTable");
                // The preset code is replaced two lines below by the typed text, so the dialog
                // searches for the new input.
                var selectDefine = new S_CMN_016(flag) { SetJobsCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;
                //设置基本信息
                selectDefine.SetJobsCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                #region 没有输入值
                // Blank input: a non-empty codeValue is restored and the empty default table is
                // returned. With no previous code the row is removed, and the bound table is
                // returned so the caller can rebind or read it.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    else
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                        selTable = (DataTable)dataGridView.DataSource;
                    }
                    return selTable;
                }
                // Unchanged from codeValue, so null and no dialog.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }
                #endregion
                // The caller's table goes to the dialog before it is shown. With flag other than
                // 1, its first row is also the template for the new grid row.
                selectDefine.DataSource = dataSource;
                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = new DataTable();
                    // flag 1 takes the dialog's table of ticked rows. Other flags take the single
                    // row the dialog exposes as ProductionLineRow.
                    if (flag == 1)
                    {
                        // Keeps only the rows ticked in dataDT: RowFilter "Sel = 1" and ToTable
                        // copy them into a new table. The filter stays set on dataDT's DefaultView
                        // after this call.
                        selectTable = selectDefine.dataDT;
                        var filter = "Sel = 1";
                        selectTable.DefaultView.RowFilter = filter;
                        selectTable = selectTable.DefaultView.ToTable();
                        if (selectTable == null) return null;
                        if ((DataTable)dataGridView.DataSource == null) return null;
                        // The edited row is removed before the empty-selection test, so confirming
                        // with nothing ticked leaves the grid without that row.
                        if (dataGridView.Rows.Count > dataRow.Index)
                        {
                            dataGridView.Rows.RemoveAt(rowIndex);
                        }
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        if (selectTable != null && selectTable.Rows.Count != 0)
                        {
                            #region 清除空白行
                            // Live rows with an empty ProcedureID are swept backwards, so every
                            // remaining key can be converted to an integer below.
                            for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                                if (string.IsNullOrEmpty(sourceTable.Rows[i]["ProcedureID"] + ""))
                                {
                                    sourceTable.Rows.RemoveAt(i);
                                }
                            }
                            #endregion
                            var isAddNewRow = true;
                            // A ticked procedure is added only when its ProcedureID as an integer
                            // is not on any live row. Example: the grid holds 101 and 102 and the
                            // ticks are 102 and 103, so 103 is added.
                            for (var i = 0; i < selectTable.Rows.Count; i++)
                            {
                                isAddNewRow = true;
                                if (sourceTable != null)
                                {
                                    for (var j = 0; j < sourceTable.Rows.Count; j++)
                                    {
                                        if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                            (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                            (Convert.ToInt32(selectTable.Rows[i]["ProcedureID"]) ==
                                             Convert.ToInt32(sourceTable.Rows[j]["ProcedureID"])))
                                        {
                                            isAddNewRow = false;
                                            break;
                                        }
                                    }
                                }
                                if (isAddNewRow)
                                {
                                    // Shared columns except "Sel" are copied, "Sel" is set to 0,
                                    // and all grid columns are made nullable before the add.
                                    var dataR = sourceTable.NewRow();
                                    foreach (DataColumn col in selectTable.Columns)
                                    {
                                        if (sourceTable.Columns.Contains(col.ColumnName) &&
                                            selectTable.Columns.Contains(col.ColumnName) &&
                                            !"Sel".Equals(col.ColumnName))
                                        {
                                            dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                        }
                                    }
                                    if (sourceTable.Columns.Contains("Sel")) dataR["Sel"] = 0;

                                    foreach (DataColumn col in sourceTable.Columns)
                                    {
                                        col.AllowDBNull = true;
                                    }

                                    // Added directly to sourceTable, which is the same object as
                                    // the grid's DataSource.
                                    sourceTable.Rows.Add(dataR);
                                }
                            }
                        }
                        // The caller gets the grid's table itself, so any later change through the
                        // result also shows in the grid.
                        selTable = sourceTable;
                    }
                    else
                    {
                        // With any other flag, the edited row is replaced by exactly one new row.
                        if (dataGridView.Rows.Count > dataRow.Index)
                        {
                            dataGridView.Rows.RemoveAt(rowIndex);
                        }
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        var dataR = sourceTable.NewRow();
                        // dataSource must have at least one row. Its first row seeds every column
                        // shared with the grid table, including columns the grid does not display.
                        foreach (DataColumn col in dataSource.Columns)
                        {
                            if (sourceTable.Columns.Contains(col.ColumnName) &&
                                dataSource.Columns.Contains(col.ColumnName))
                            {
                                dataR[col.ColumnName] = dataSource.Rows[0][col.ColumnName];
                            }
                        }
                        foreach (DataColumn col in sourceTable.Columns)
                        {
                            col.AllowDBNull = true;
                        }

                        // The picked procedure overrides the three procedure columns with strings,
                        // which DataRow converts to each column's type. These columns must exist
                        // in the grid table or the indexer throws.
                        dataR["procedureID"] = selectDefine.ProductionLineRow["procedureID"].ToString();
                        dataR["procedureCode"] = selectDefine.ProductionLineRow["procedureCode"].ToString();
                        dataR["procedureName"] = selectDefine.ProductionLineRow["procedureName"].ToString();
                        // RptProcedureID and RptSProcedureID are set to 0 only when the table
                        // still has rows after the edited row was removed. Example: two rows
                        // remain, so both columns become 0; no row remains, so the new row keeps
                        // the values copied from dataSource.
                        if (sourceTable.Rows.Count > 0)
                        {
                            dataR["RptProcedureID"] = 0;
                            dataR["RptSProcedureID"] = 0;
                        }
                        sourceTable.Rows.Add(dataR);
                        selTable = sourceTable;
                    }
                    // Cursor back to the original column at rowIndex, then forward; this runs for
                    // both flag cases.
                    dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                    dataGridView.ProcessRightKey(Keys.Return);
                }
                else
                {
                    // Cancel does not write codeValue back into the cell. A row with no previous
                    // code is removed, then live rows with an empty ProcedureID are swept and the
                    // bound table is returned.
                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    selTable = (DataTable)dataGridView.DataSource;
                    for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(selTable.Rows[i]["ProcedureID"] + ""))
                        {
                            selTable.Rows.RemoveAt(i);
                        }
                    }
                }

                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindKilnRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Kiln lookup through the S_CMN_023 dialog, only for a cell named "kilnCode" with a
            // lowercase k. Picks are merged keyed by KilnID, with the same early exits and cancel
            // handling as the goods lookup.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_023 { SetKilnCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("kilnCode".Equals(searchName))
                {
                    // The typed text replaces the preset code as the search value.
                    selectDefine.SetKilnCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input restores a non-empty codeValue and returns null without opening the
                // dialog.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // No change from codeValue, so null.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // On OK the edited row is removed and the picked kilns take its place.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        #region 清除空白行
                        // Backward sweep of live rows with an empty KilnID.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["KilnID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // Appends a picked kiln only when its integer KilnID is absent from the
                        // live rows. Example: the grid holds KilnID 2, and picks 2 and 6 add only
                        // 6.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;

                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["KilnID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["KilnID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // Shared columns except "Sel" are copied; "Sel" becomes 0, and
                                // nullable columns let the rest stay DBNull.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // The cursor returns to rowIndex in its original column and moves on.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, removes a codeless row, and sweeps rows with an
                    // empty KilnID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["KilnID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region 引用S_Sys_User表

        /// <summary>
        ///     绑定数据到表格
        /// </summary>
        /// <returns></returns>
        public static DataTable BindUserRowDataSource_FunctionCode(C_DataGridView dataGridView, int rowIndex, string searchName,
            string codeValue)
        {
            // Same steps as BindUserRowDataSource2: a cell named "UserCode1", the S_CMN_013
            // dialog, and picks merged by UserID. The early exits and the cancel handling are
            // identical as well.
            try
            {
                var selTable = new DataTable("dataTable");
                var selectDefine = new S_CMN_013 { SetUserCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;

                #region 设置基本信息

                //基本信息
                if ("UserCode1".Equals(searchName))
                {
                    // Search code taken from the text being typed in "UserCode1".
                    selectDefine.SetUserCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                }
                else
                {
                    return null;
                }

                #endregion

                #region 没有输入值

                // Blank input: restore a non-empty codeValue and return null.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = codeValue;
                    }
                    return null;
                }

                // The cell still equals codeValue, so no lookup.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }

                #endregion

                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = selectDefine.SelTable;
                    if (selectTable == null) return null;
                    if ((DataTable)dataGridView.DataSource == null) return null;

                    // The edited row is removed before the picks are merged into the bound table.
                    if (dataGridView.Rows.Count > dataRow.Index)
                    {
                        dataGridView.Rows.RemoveAt(rowIndex);
                    }
                    selTable = selectTable.Copy();

                    if (selectTable != null && selectTable.Rows.Count != 0)
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;

                        #region 清除空白行
                        // Live rows with an empty UserID are removed, walking from the last row
                        // down.
                        for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                        #endregion
                        var isAddNewRow = true;

                        // A picked user is appended only when no live row carries the same integer
                        // UserID.
                        for (var i = 0; i < selectTable.Rows.Count; i++)
                        {
                            isAddNewRow = true;
                            if (sourceTable != null)
                            {
                                for (var j = 0; j < sourceTable.Rows.Count; j++)
                                {
                                    if ((sourceTable.Rows[j].RowState != DataRowState.Deleted) &&
                                        (selectTable.Rows[i].RowState != DataRowState.Deleted) &&
                                        (Convert.ToInt32(selectTable.Rows[i]["UserID"]) ==
                                            Convert.ToInt32(sourceTable.Rows[j]["UserID"])))
                                    {
                                        isAddNewRow = false;
                                        break;
                                    }
                                }
                            }

                            if (isAddNewRow)
                            {
                                // The new row gets shared columns except "Sel", then "Sel" is set
                                // to 0 and every grid column is made nullable.
                                var dataR = sourceTable.NewRow();
                                foreach (DataColumn col in selectTable.Columns)
                                {
                                    if (sourceTable.Columns.Contains(col.ColumnName) &&
                                        selectTable.Columns.Contains(col.ColumnName) && !"Sel".Equals(col.ColumnName))
                                    {
                                        dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                    }
                                }
                                if (sourceTable.Columns.Contains("Sel"))
                                    dataR["Sel"] = 0;

                                foreach (DataColumn col in sourceTable.Columns)
                                {
                                    col.AllowDBNull = true;
                                }

                                ((DataTable)dataGridView.DataSource).Rows.Add(dataR);
                            }
                        }
                        // Cursor back to the original column of rowIndex, then forward.
                        dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                        dataGridView.ProcessRightKey(Keys.Return);
                    }
                }
                else
                {
                    // Cancel restores codeValue, removes the row if it had no code, and sweeps
                    // rows with an empty UserID.
                    dataRow.Cells[searchName].Value = codeValue;
                    var sourceTable = (DataTable)dataGridView.DataSource;

                    if (string.IsNullOrEmpty(codeValue))
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                    }
                    #region 清除空白行
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(sourceTable.Rows[i]["UserID"] + ""))
                        {
                            sourceTable.Rows.RemoveAt(i);
                        }
                    }
                    #endregion
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region 调机下机工序查询

        /// <summary>
        /// Procedure lookup for transfer rows, through the S_CMN_016 dialog built with flag. A row
        /// counts as blank only when ProcedureID, PerprocedureID, OUTTECDEPID, INTECDEPID and
        /// DisplayNo are all empty, so rows filled in only some of these columns survive every
        /// sweep. With flag 1, ticked procedures are written, and the first one overwrites the
        /// edited row when the table has it. With other flags one procedure goes into
        /// PerprocedureID and PerprocedureName. It returns the grid's bound table.
        /// </summary>
        public static DataTable BindtTransferProcedureRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName, string codeValue, int flag, DataTable dataSource)
        {
            try
            {
                //C_DataGridView是格子属性，主要用来判断新增或修改。
                //dataGridView为添加或修改的网格，rowIndex为行索引项 searchName=="PerprocedureCode"代表调机工序 searchName=="ProcedureCode"代表下机工序   flag==1 查询本台机台在本工艺中的工序，反之查询本机台有没有已经调机的工序结果
                var selTable = new DataTable("dataTable");
                // The preset code is replaced by the typed text just below.
                var selectDefine = new S_CMN_016(flag) { SetJobsCode = codeValue };

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;
                //设置基本信息
                selectDefine.SetJobsCode = dataRow.Cells[searchName].EditedFormattedValue + "";
                #region 没有输入值
                // Blank input with a previous code: flag 1 restores that code. Other flags clear
                // the cell and set PERPROCEDUREID to DBNull, so the stored id is cleared along
                // with the text. With no previous code the row is removed and the bound table is
                // returned.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        if (flag == 1)
                        {
                            dataRow.Cells[searchName].Value = codeValue;
                        }
                        else
                        {
                            dataRow.Cells[searchName].Value = "";
                            dataRow.Cells["PERPROCEDUREID"].Value = DBNull.Value;
                        }
                    }
                    else
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                        selTable = (DataTable)dataGridView.DataSource;
                    }
                    return selTable;
                }
                // Unchanged from codeValue, so null.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }
                #endregion
                // The caller's table is handed to the dialog before it opens.
                selectDefine.DataSource = dataSource;
                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = new DataTable();
                    if (flag == 1)
                    {
                        // Only the rows ticked in dataDT are kept, through RowFilter "Sel = 1" and
                        // a ToTable copy; the filter remains on dataDT's DefaultView.
                        selectTable = selectDefine.dataDT;
                        var filter = "Sel = 1";
                        selectTable.DefaultView.RowFilter = filter;
                        selectTable = selectTable.DefaultView.ToTable();
                        if (selectTable == null) return null;
                        if ((DataTable)dataGridView.DataSource == null) return null;
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        // True when the bound table has a row at the edited row's grid index, in
                        // which case the first pick overwrites that row in place. The count
                        // includes rows marked Deleted. Example: a table of 3 rows and an edited
                        // row at index 1 gives true; an edited row at index 3 gives false.
                        var isAddNewRow = false;

                        if (sourceTable.Rows.Count > dataRow.Index)
                        {
                            isAddNewRow = true;
                        }

                        if (selectTable != null && selectTable.Rows.Count != 0)
                        {
                            #region 清除空白行
                            // A live row is removed only when all five transfer columns are empty;
                            // walking backwards keeps the indexes still to visit stable.
                            for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (sourceTable.Rows[i].RowState == DataRowState.Deleted) continue;
                                if (string.IsNullOrEmpty(sourceTable.Rows[i]["ProcedureID"] + "") && string.IsNullOrEmpty(sourceTable.Rows[i]["PerprocedureID"] + "") && string.IsNullOrEmpty(sourceTable.Rows[i]["OUTTECDEPID"] + "") && string.IsNullOrEmpty(sourceTable.Rows[i]["INTECDEPID"] + "") && string.IsNullOrEmpty(sourceTable.Rows[i]["DisplayNo"] + ""))
                                {
                                    sourceTable.Rows.RemoveAt(i);
                                }
                            }
                            #endregion
                            var isAddNewRow2 = true;
                            // There is no duplicate test here: every ticked procedure is written,
                            // whether or not it is already in the table.
                            for (var i = 0; i < selectTable.Rows.Count; i++)
                            {
                                isAddNewRow2 = true;
                                if (isAddNewRow2)
                                {
                                    DataRow dataR = null;
                                    var flag2 = true;
                                    // flag2 false marks the one case where the row already belongs
                                    // to the table and must not be added again. Example: rowIndex
                                    // 2, a table of 4 rows and 3 ticks, so row 2 is overwritten, 2
                                    // rows are appended, and the table has 6 rows.
                                    if (isAddNewRow)
                                    {
                                        if (i == 0)
                                        {
                                            // The table row is found by rowIndex after the sweep
                                            // above has run, so it is whichever row occupies that
                                            // position at this point.
                                            dataR = sourceTable.Rows[rowIndex];
                                            flag2 = false;
                                        }
                                        else
                                        {
                                            dataR = sourceTable.NewRow();
                                        }
                                    }
                                    else
                                    {
                                        dataR = sourceTable.NewRow();
                                    }
                                    // Columns shared with the ticked row are copied except "Sel",
                                    // overwriting the reused row's values for those columns.
                                    foreach (DataColumn col in selectTable.Columns)
                                    {
                                        if (sourceTable.Columns.Contains(col.ColumnName) &&
                                            selectTable.Columns.Contains(col.ColumnName) &&
                                            !"Sel".Equals(col.ColumnName))
                                        {
                                            dataR[col.ColumnName] = selectTable.Rows[i][col.ColumnName];
                                        }
                                    }
                                    if (sourceTable.Columns.Contains("Sel")) dataR["Sel"] = 0;

                                    // Columns left unfilled stay DBNull, so AllowDBNull is relaxed
                                    // on all grid columns before any add.
                                    foreach (DataColumn col in sourceTable.Columns)
                                    {
                                        col.AllowDBNull = true;
                                    }

                                    if (flag2) sourceTable.Rows.Add(dataR);
                                }
                            }
                        }
                        selTable = sourceTable;
                        // A second sweep after writing removes any live row that is still empty in
                        // all five transfer columns.
                        for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(selTable.Rows[i]["ProcedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["PerprocedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["OUTTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["INTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["DisplayNo"] + ""))
                            {
                                selTable.Rows.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        // With other flags the dialog's ProductionLineRow supplies one procedure,
                        // which fills the edited row or a new row.
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        var isAddNewRow = false;

                        // True when the table has a row at the edited row's index; that row is
                        // then updated in place instead of being added.
                        if (sourceTable.Rows.Count > dataRow.Index)
                        {
                            isAddNewRow = true;
                        }
                        DataRow dataR = null;
                        if (isAddNewRow)
                        {
                            dataR = sourceTable.Rows[rowIndex];
                        }
                        else
                        {
                            dataR = sourceTable.NewRow();
                        }
                        // Only PerprocedureID and PerprocedureName are written. The other columns
                        // of a reused row keep their values, and a new row has its defaults or
                        // DBNull there.
                        dataR["PerprocedureID"] = selectDefine.ProductionLineRow["procedureID"].ToString();
                        dataR["PerprocedureName"] = selectDefine.ProductionLineRow["procedureName"].ToString();
                        if (!isAddNewRow)
                        {
                            sourceTable.Rows.Add(dataR);
                        }
                        selTable = sourceTable;
                        // After appending, live rows after rowIndex with an empty PerprocedureID
                        // are removed, while rows at or before rowIndex stay. Example: rowIndex 2,
                        // rows 3 and 4 lack PerprocedureID and the new row 5 has it, so rows 3 and
                        // 4 are removed.
                        if (!isAddNewRow)
                        {
                            for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                                if (string.IsNullOrEmpty(selTable.Rows[i]["PerprocedureID"] + "") && i > rowIndex)
                                {
                                    selTable.Rows.RemoveAt(i);
                                }
                            }
                        }
                    }
                    // Cursor back to the original column at rowIndex and forward, for both flag
                    // cases.
                    dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                    dataGridView.ProcessRightKey(Keys.Return);
                }
                else
                {
                    // Cancel restores codeValue, removes live rows empty in all five transfer
                    // columns, and returns the bound table.
                    dataRow.Cells[searchName].Value = codeValue;
                    selTable = (DataTable)dataGridView.DataSource;
                    for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(selTable.Rows[i]["ProcedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["PerprocedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["OUTTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["INTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["DisplayNo"] + ""))
                        {
                            selTable.Rows.RemoveAt(i);
                        }
                    }
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region 调机转出科室

        /// <summary>
        /// Outgoing department lookup through the S_CMN_027 dialog, built with flag and the trimmed
        /// typed text. After OK with a flag other than 1, it writes the picked department's ID and
        /// Name into OUTTECDEPID and outName, in the edited row or in a new row. With flag 1, OK
        /// writes nothing. On the paths that reach the end it returns the grid's bound table or the
        /// empty default table.
        /// </summary>
        public static DataTable BindtTransferOutOrganizationRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName, string codeValue, int flag, DataTable dataSource)
        {
            try
            {
                //C_DataGridView是格子属性，主要用来判断新增或修改。
                var selTable = new DataTable("dataTable");

                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;
                // The dialog gets flag and the trimmed edited text in its constructor, rather than
                // through a property.
                var selectDefine = new S_CMN_027(flag, dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim());
                #region 没有输入值
                // Blank input with a previous code clears the cell and sets OUTTECDEPID to DBNull,
                // so both the text and the id are emptied. With no previous code the row is
                // removed and the bound table is returned.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = "";
                        dataRow.Cells["OUTTECDEPID"].Value = DBNull.Value;
                    }
                    else
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                        selTable = (DataTable)dataGridView.DataSource;
                    }
                    return selTable;
                }
                // The cell still equals codeValue, so nothing changes and null is returned.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }
                #endregion
                // The caller's table goes to the dialog before it is shown.
                selectDefine.DataSource = dataSource;
                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = new DataTable();
                    // With flag 1 the OK result is not written anywhere; only the cursor move
                    // below runs, and the empty default table is returned.
                    if (flag == 1)
                    {
                    }
                    else
                    {
                        var sourceTable = (DataTable)dataGridView.DataSource;
                        var isAddNewRow = false;

                        // True when the bound table has a row at the edited row's index; that row
                        // is then updated in place.
                        if (sourceTable.Rows.Count > dataRow.Index)
                        {
                            isAddNewRow = true;
                        }
                        DataRow dataR = null;
                        if (isAddNewRow)
                        {
                            dataR = sourceTable.Rows[rowIndex];
                        }
                        else
                        {
                            dataR = sourceTable.NewRow();
                        }
                        // OrganizationRow's ID and Name are written as strings, which DataRow
                        // converts to the column types; OUTTECDEPID and outName must exist in the
                        // table.
                        dataR["OUTTECDEPID"] = selectDefine.OrganizationRow["ID"].ToString();
                        dataR["outName"] = selectDefine.OrganizationRow["Name"].ToString();
                        if (!isAddNewRow)
                        {
                            sourceTable.Rows.Add(dataR);
                        }
                        selTable = sourceTable;
                        // After an append, live rows after rowIndex with an empty OUTTECDEPID are
                        // removed; earlier rows stay even when empty.
                        if (!isAddNewRow)
                        {
                            for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                                if (string.IsNullOrEmpty(selTable.Rows[i]["OUTTECDEPID"] + "") && i > rowIndex)
                                {
                                    selTable.Rows.RemoveAt(i);
                                }
                            }
                        }
                    }
                    // Cursor back to the original column of rowIndex and forward, for both flag
                    // values.
                    dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                    dataGridView.ProcessRightKey(Keys.Return);
                }
                else
                {
                    // Cancel restores codeValue and removes live rows empty in all five transfer
                    // columns, then returns the bound table.
                    dataRow.Cells[searchName].Value = codeValue;
                    selTable = (DataTable)dataGridView.DataSource;
                    for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(selTable.Rows[i]["ProcedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["PerprocedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["OUTTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["INTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["DisplayNo"] + ""))
                        {
                            selTable.Rows.RemoveAt(i);
                        }
                    }
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region 调机转入科室

        /// <summary>
        /// Incoming department lookup through the S_CMN_027 dialog, following the outgoing lookup
        /// but writing INTECDEPID and InName. flag only reaches the dialog's constructor, so every
        /// OK writes the picked department. The blank-input and cancel paths match the outgoing
        /// version, with INTECDEPID in place of OUTTECDEPID.
        /// </summary>
        public static DataTable BindtTransferInOrganizationRowDataSource(C_DataGridView dataGridView, int rowIndex, string searchName, string codeValue, int flag, DataTable dataSource)
        {
            try
            {
                //C_DataGridView是格子属性，主要用来判断新增或修改。
                var selTable = new DataTable("dataTable");
                var dataRow = dataGridView.Rows[rowIndex];
                var currentColIndex = dataGridView.CurrentCell.ColumnIndex;
                // The dialog receives flag and the trimmed edited text.
                var selectDefine = new S_CMN_027(flag, dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim());
                #region 没有输入值
                // Blank input with a previous code empties the cell and sets INTECDEPID to DBNull.
                // With no previous code the row is removed and the bound table is returned.
                if (dataRow.Cells[searchName].EditedFormattedValue == null ||
                    string.IsNullOrEmpty(dataRow.Cells[searchName].EditedFormattedValue.ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(codeValue))
                    {
                        dataRow.Cells[searchName].Value = "";
                        dataRow.Cells["INTECDEPID"].Value = DBNull.Value;
                    }
                    else
                    {
                        dataGridView.Rows.RemoveAt(dataRow.Index);
                        selTable = (DataTable)dataGridView.DataSource;
                    }
                    return selTable;
                }
                // Unchanged from codeValue, so null without a dialog.
                if (codeValue == dataRow.Cells[searchName].Value + "")
                {
                    return null;
                }
                #endregion
                selectDefine.DataSource = dataSource;
                if (selectDefine.ShowDialog().Equals(DialogResult.OK))
                {
                    var selectTable = new DataTable();

                    var sourceTable = (DataTable)dataGridView.DataSource;
                    var isAddNewRow = false;

                    // True when the bound table has a row at the edited row's index, meaning the
                    // department is written into that row instead of a new one.
                    if (sourceTable.Rows.Count > dataRow.Index)
                    {
                        isAddNewRow = true;
                    }
                    DataRow dataR = null;
                    if (isAddNewRow)
                    {
                        dataR = sourceTable.Rows[rowIndex];
                    }
                    else
                    {
                        dataR = sourceTable.NewRow();
                    }
                    // The picked ID and Name go into INTECDEPID and InName; both columns must
                    // exist in the grid table.
                    dataR["INTECDEPID"] = selectDefine.OrganizationRow["ID"].ToString();
                    dataR["InName"] = selectDefine.OrganizationRow["Name"].ToString();
                    if (!isAddNewRow)
                    {
                        sourceTable.Rows.Add(dataR);
                    }
                    selTable = sourceTable;
                    // Only after an append: live rows after rowIndex with an empty INTECDEPID are
                    // removed. Example: rowIndex 0 with rows 1 and 2 lacking INTECDEPID, so both
                    // are removed and the appended row is kept.
                    if (!isAddNewRow)
                    {
                        for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                            if (string.IsNullOrEmpty(selTable.Rows[i]["INTECDEPID"] + "") && i > rowIndex)
                            {
                                selTable.Rows.RemoveAt(i);
                            }
                        }
                    }
                    // Cursor back to the original column at rowIndex, then forward through
                    // ProcessRightKey.
                    dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[currentColIndex];
                    dataGridView.ProcessRightKey(Keys.Return);
                }
                else
                {
                    // Cancel restores codeValue and removes live rows empty in all five transfer
                    // columns before returning the bound table.
                    dataRow.Cells[searchName].Value = codeValue;
                    selTable = (DataTable)dataGridView.DataSource;
                    for (var i = selTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (selTable.Rows[i].RowState == DataRowState.Deleted) continue;
                        if (string.IsNullOrEmpty(selTable.Rows[i]["ProcedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["PerprocedureID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["OUTTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["INTECDEPID"] + "") && string.IsNullOrEmpty(selTable.Rows[i]["DisplayNo"] + ""))
                        {
                            selTable.Rows.RemoveAt(i);
                        }
                    }
                }
                return selTable;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
