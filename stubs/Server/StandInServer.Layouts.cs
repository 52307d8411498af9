// Stand-in for the application server: the print-layout requests of DoBarCodePrint, written from the callers in src/.
// 替代品：应用服务器的打印模板请求（SystemModuleProxy.Service.DoBarCodePrint）。
// 应用服务器无法取得，此处按 src/ 中调用方（F_MST_0120xx、F_MST_0130xx）的用法编写：
// NameSpace "InvoiceLayout"（条码打印模板）与 "MouldLableLayout"（模具标签模板）的各请求读写内存中的模板表。
using System;
using System.Data;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.WCF.DataModels;

namespace Brisalin.LANLEVO.PRD.WCF.Proxys
{
    public partial class StandInServer
    {
        #region 模板种类

        /// <summary>一种打印模板的请求名前缀与数据表</summary>
        private sealed class LayoutFamily
        {
            public string NameSpace;
            public string Prefix;       // 请求名中的种类名，如 Get{Prefix}PrintLayoutList
            public string Layouts;      // 模板表
            public string Items;        // 模板项目表
            public string PrintItems;   // 打印项目定义表
            public string Noun;
            public bool HasLogo;
        }

        private static readonly LayoutFamily[] Families =
        {
            new LayoutFamily { NameSpace = "InvoiceLayout", Prefix = "BarCode", Layouts = "BarCodeLayout", Items = "BarCodeLayoutItem",
                               PrintItems = "BarCodePrintItem", Noun = "条码打印模板", HasLogo = true },
            new LayoutFamily { NameSpace = "MouldLableLayout", Prefix = "MouldLable", Layouts = "MouldLableLayout", Items = "MouldLableLayoutItem",
                               PrintItems = "MouldLablePrintItem", Noun = "模具标签模板", HasLogo = false },
        };

        #endregion

        #region 请求分派

        /// <summary>
        /// 打印模板请求（条码打印模板、模具标签模板）
        /// </summary>
        public ServiceResultEntity DoBarCodePrint(ClientRequestEntity request)
        {
            try
            {
                lock (_sync)
                {
                    LayoutFamily family = null;
                    foreach (LayoutFamily f in Families)
                    {
                        if (request != null && string.Equals(request.NameSpace, f.NameSpace, StringComparison.OrdinalIgnoreCase)
                            && request.Name != null && request.Name.IndexOf(f.Prefix, StringComparison.OrdinalIgnoreCase) > 0)
                        {
                            family = f;
                        }
                    }
                    if (family == null)
                    {
                        return UnknownRequest(request);
                    }
                    string operation = request.Name.Remove(request.Name.IndexOf(family.Prefix, StringComparison.OrdinalIgnoreCase), family.Prefix.Length);
                    switch (operation.ToLowerInvariant())
                    {
                        case "getprintlayoutlist": return GetLayoutList(family, request);
                        case "isexistprintlayout": return IsExistLayout(family, request);
                        case "getprintlayoutinfo": return GetLayoutInfo(family, request);
                        case "saveeditprintlayoutinfo": return SaveEditLayoutInfo(family, request);
                        case "deleteprintlayout": return DeleteLayout(family, request);
                        case "getprintitem": return Success(Wrap(Rows(family.PrintItems, null, "ItemCode")), null);
                        case "getprintlayout": return GetLayout(family, request);
                        case "saveaddprintlayoutdata": return SaveLayoutData(family, request, true);
                        case "saveeditprintlayoutdata": return SaveLayoutData(family, request, false);
                        case "getprintdata": return GetPrintData(family, request);
                        default: return UnknownRequest(request);
                    }
                }
            }
            catch (Exception ex)
            {
                return new ServiceResultEntity { Status = Constant.ServiceResultStatus.ServerError, Message = "服务器处理请求时发生错误：" + ex.Message };
            }
        }

        #endregion

        #region 模板的查询与维护

        /// <summary>模板一览（layoutname、remarks 部分一致；goodstypecode 含下级类别；logos ",id,id,"；valueflag）</summary>
        private ServiceResultEntity GetLayoutList(LayoutFamily f, ClientRequestEntity request)
        {
            string layoutName = Text(request, "layoutname");
            string remarks = Text(request, "remarks");
            string goodsTypeCode = Text(request, "goodstypecode");
            string logos = Text(request, "logos");
            string valueFlag = Text(request, "valueflag");

            DataTable dt = LayoutView(f, null);
            foreach (DataRow row in dt.Select())
            {
                bool keep = Contains(row["LayoutName"], layoutName)
                    && Contains(row["Remarks"], remarks)
                    && (string.IsNullOrEmpty(goodsTypeCode) || row["GoodsTypeCode"].ToString().StartsWith(goodsTypeCode, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(valueFlag) || row["ValueFlag"].ToString() == valueFlag);
                if (keep && f.HasLogo && !string.IsNullOrEmpty(logos) && logos.Trim(',', ' ').Length > 0)
                {
                    string list = "," + logos.Replace(" ", "") + ",";
                    keep = row["LogoID"] != DBNull.Value && list.Contains("," + row["LogoID"] + ",");
                }
                if (!keep)
                {
                    dt.Rows.Remove(row);
                }
            }
            return Success(Wrap(dt), null);
        }

        /// <summary>是否已有同产品类别（及商标）的其他模板（Result：bool）</summary>
        private ServiceResultEntity IsExistLayout(LayoutFamily f, ClientRequestEntity request)
        {
            int? goodsTypeID = ToInt(Property(request, "GoodsTypeID"));
            int? logoID = ToInt(Property(request, "LogoID"));
            int? layoutID = ToInt(Property(request, "layoutid"));
            bool exists = false;
            foreach (DataRow row in Table(f.Layouts).Rows)
            {
                if (ToInt(row["GoodsTypeID"]) == goodsTypeID
                    && (!f.HasLogo || ToInt(row["LogoID"]) == logoID)
                    && ToInt(row["LayoutID"]) != layoutID)
                {
                    exists = true;
                }
            }
            return Success(null, exists);
        }

        /// <summary>模板的基本信息</summary>
        private ServiceResultEntity GetLayoutInfo(LayoutFamily f, ClientRequestEntity request)
        {
            int? layoutID = ToInt(Property(request, "LayoutID"));
            DataTable dt = LayoutView(f, layoutID);
            if (dt.Rows.Count == 0)
            {
                return Failed(string.Format("{0}（ID：{1}）不存在。", f.Noun, layoutID));
            }
            return Success(Wrap(dt), null);
        }

        /// <summary>修改模板的基本信息（名称、备注、产品类别、商标、有效标识）</summary>
        private ServiceResultEntity SaveEditLayoutInfo(LayoutFamily f, ClientRequestEntity request)
        {
            DataRow layout = Find(f.Layouts, "LayoutID", Property(request, "LayoutID"));
            if (layout == null)
            {
                return NotFound(f, Property(request, "LayoutID"));
            }
            layout["LayoutName"] = (object)Text(request, "LayoutName") ?? DBNull.Value;
            layout["Remarks"] = (object)Text(request, "Remarks") ?? DBNull.Value;
            layout["GoodsTypeID"] = DbInt(Property(request, "GoodsTypeID"));
            if (f.HasLogo)
            {
                layout["LogoID"] = DbInt(Property(request, "LogoID"));
            }
            string valueFlag = Text(request, "ValueFlag");
            if (valueFlag == "1" || valueFlag == "0")
            {
                layout["ValueFlag"] = valueFlag;
            }
            Table(f.Layouts).AcceptChanges();
            return Success(null, 1);
        }

        /// <summary>删除模板及其项目</summary>
        private ServiceResultEntity DeleteLayout(LayoutFamily f, ClientRequestEntity request)
        {
            DataRow layout = Find(f.Layouts, "LayoutID", Property(request, "LayoutID"));
            if (layout == null)
            {
                return NotFound(f, Property(request, "LayoutID"));
            }
            DeleteItems(f, ToInt(layout["LayoutID"]).Value);
            layout.Delete();
            Table(f.Layouts).AcceptChanges();
            return Success(null, 1);
        }

        /// <summary>模板（T0 表头，ID 为 0 或不存在时 0 行；T1 项目：LayoutItemID, ItemCode, ItemStyle）</summary>
        private ServiceResultEntity GetLayout(LayoutFamily f, ClientRequestEntity request)
        {
            int layoutID = ToInt(Property(request, "LayoutID")) ?? 0;
            DataTable header = LayoutView(f, layoutID);
            DataTable items = new DataTable(f.Items);
            items.Columns.Add("LayoutItemID", typeof(int));
            items.Columns.Add("ItemCode", typeof(string));
            items.Columns.Add("ItemStyle", typeof(int));
            foreach (DataRowView view in new DataView(Table(f.Items), "", "LayoutItemID", DataViewRowState.CurrentRows))
            {
                if (ToInt(view["LayoutID"]) == layoutID)
                {
                    DataRow printItem = FindPrintItem(f, view["ItemCode"].ToString());
                    items.Rows.Add(view["LayoutItemID"], view["ItemCode"], printItem == null ? DBNull.Value : printItem["ItemStyle"]);
                }
            }
            DataSet ds = Wrap(header);
            items.AcceptChanges();
            ds.Tables.Add(items);
            return Success(ds, null);
        }

        /// <summary>
        /// 保存模板（Data.Tables[0] 表头一行，Data.Tables[1] 项目）。
        /// 新建：Result 为新的 LayoutID，模板为有效；编辑：按表头的 layoutid 更新，项目整体替换，Result 为 1。
        /// </summary>
        private ServiceResultEntity SaveLayoutData(LayoutFamily f, ClientRequestEntity request, bool isNew)
        {
            DataRow header = null;
            if (request.Data != null && request.Data.Tables.Count > 0)
            {
                foreach (DataRow row in request.Data.Tables[0].Rows)
                {
                    if (row.RowState != DataRowState.Deleted && header == null) header = row;
                }
            }
            if (header == null)
            {
                return new ServiceResultEntity { Status = Constant.ServiceResultStatus.Failed, Result = 0, Message = "没有要保存的模板数据。" };
            }

            DataTable layouts = Table(f.Layouts);
            DataRow layout;
            if (isNew)
            {
                int newID = 1;
                foreach (DataRow row in layouts.Rows)
                {
                    newID = Math.Max(newID, ToInt(row["LayoutID"]).Value + 1);
                }
                layout = layouts.NewRow();
                layout["LayoutID"] = newID;
                layout["ValueFlag"] = "1";
                layouts.Rows.Add(layout);
            }
            else
            {
                layout = Find(f.Layouts, "LayoutID", Value(header, "LayoutID"));
                if (layout == null)
                {
                    ServiceResultEntity notFound = NotFound(f, Value(header, "LayoutID"));
                    notFound.Result = 0;
                    return notFound;
                }
            }

            layout["LayoutName"] = Value(header, "LayoutName");
            if (Value(header, "LayoutData") is byte[])
            {
                layout["LayoutData"] = Value(header, "LayoutData");
            }
            layout["GoodsTypeID"] = DbInt(Value(header, "GoodsTypeID"));
            if (f.HasLogo)
            {
                layout["LogoID"] = DbInt(Value(header, "LogoID"));
            }
            layout["Width"] = Value(header, "Width");
            layout["Height"] = Value(header, "Height");
            layout["Remarks"] = Value(header, "Remarks");

            int layoutID = ToInt(layout["LayoutID"]).Value;
            DeleteItems(f, layoutID);
            if (request.Data.Tables.Count > 1)
            {
                DataTable items = Table(f.Items);
                foreach (DataRow row in request.Data.Tables[1].Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    int? itemID = ToInt(Value(row, "LayoutItemID"));
                    string itemCode = Convert.ToString(Value(row, "ItemCode"));
                    if (itemID != null && !string.IsNullOrEmpty(itemCode))
                    {
                        DataRow item = items.NewRow();
                        item["LayoutID"] = layoutID;
                        item["LayoutItemID"] = itemID.Value;
                        item["ItemCode"] = itemCode;
                        items.Rows.Add(item);
                    }
                }
                items.AcceptChanges();
            }
            layouts.AcceptChanges();
            return Success(null, isNew ? layoutID : 1);
        }

        #endregion

        #region 打印数据

        /// <summary>
        /// 条码的打印数据：条码 → 产品 → 产品类别（及商标）→ 有效的模板。
        /// T0 模板（无模板时 0 行）；T1 一行：goodstypename、printcopies 及每个打印项目 ControlCode 的列。
        /// </summary>
        private ServiceResultEntity GetPrintData(LayoutFamily f, ClientRequestEntity request)
        {
            string code = (Text(request, "Barcode") ?? string.Empty).Trim();
            if (code.Length == 0)
            {
                return Failed("请输入条码。");
            }
            DataRow barcode = null;
            foreach (DataRow row in Table("Barcode").Rows)
            {
                if (string.Equals(row["Barcode"].ToString(), code, StringComparison.OrdinalIgnoreCase)) barcode = row;
            }
            if (barcode == null)
            {
                return Failed(string.Format("条码【{0}】不存在。", code));
            }
            DataRow goods = Find("Goods", "GoodsID", barcode["GoodsID"]);
            if (goods == null)
            {
                return Failed(string.Format("条码【{0}】没有对应的产品。", code));
            }
            DataRow goodsType = Find("GoodsType", "GoodsTypeID", goods["GoodsTypeID"]);
            DataRow logo = Find("Logo", "LogoID", goods["LogoID"]);

            // 有效的模板：产品类别一致；条码打印模板再按商标，无同商标的则用不指定商标的
            DataRow chosen = null;
            foreach (DataRow row in Table(f.Layouts).Rows)
            {
                if (row["ValueFlag"].ToString() != "1" || ToInt(row["GoodsTypeID"]) != ToInt(goods["GoodsTypeID"])) continue;
                int? logoID = f.HasLogo ? ToInt(row["LogoID"]) : null;
                if (logoID != null && logoID == ToInt(goods["LogoID"]))
                {
                    chosen = row;
                    break;
                }
                if (logoID == null && chosen == null) chosen = row;
            }
            DataTable layout = LayoutView(f, chosen == null ? 0 : ToInt(chosen["LayoutID"]).Value);

            DataTable data = new DataTable("Data");
            DataRow[] sources = { barcode, goods, goodsType, logo };
            data.Columns.Add("goodstypename", typeof(string));
            data.Columns.Add("printcopies", typeof(int));
            foreach (DataRow item in Table(f.PrintItems).Rows)
            {
                string controlCode = item["ControlCode"].ToString();
                if (controlCode.Length == 0 || data.Columns.Contains(controlCode)) continue;
                Type type = typeof(string);
                foreach (DataRow source in sources)
                {
                    if (source != null && source.Table.Columns.Contains(controlCode))
                    {
                        type = source.Table.Columns[controlCode].DataType;
                        break;
                    }
                }
                data.Columns.Add(controlCode, type);
            }
            DataRow dataRow = data.NewRow();
            foreach (DataColumn column in data.Columns)
            {
                foreach (DataRow source in sources)
                {
                    if (source != null && source.Table.Columns.Contains(column.ColumnName))
                    {
                        dataRow[column] = source[column.ColumnName];
                        break;
                    }
                }
            }
            data.Rows.Add(dataRow);

            DataSet ds = Wrap(layout);
            data.AcceptChanges();
            ds.Tables.Add(data);
            return Success(ds, null);
        }

        #endregion

        #region 辅助

        /// <summary>
        /// 模板表头（layoutID 为 null 时全部）：LayoutID, LayoutName, LayoutData, GoodsTypeID, GoodsTypeCode, GoodsTypeName,
        /// [LogoID, LogoName, LogoNameCode], Width, Height, Remarks, ValueFlag
        /// </summary>
        private DataTable LayoutView(LayoutFamily f, int? layoutID)
        {
            DataTable dt = new DataTable(f.Layouts);
            dt.Columns.Add("LayoutID", typeof(int));
            dt.Columns.Add("LayoutName", typeof(string));
            dt.Columns.Add("LayoutData", typeof(byte[]));
            dt.Columns.Add("GoodsTypeID", typeof(int));
            dt.Columns.Add("GoodsTypeCode", typeof(string));
            dt.Columns.Add("GoodsTypeName", typeof(string));
            if (f.HasLogo)
            {
                dt.Columns.Add("LogoID", typeof(int));
                dt.Columns.Add("LogoName", typeof(string));
                dt.Columns.Add("LogoNameCode", typeof(string));
            }
            dt.Columns.Add("Width", typeof(decimal));
            dt.Columns.Add("Height", typeof(decimal));
            dt.Columns.Add("Remarks", typeof(string));
            dt.Columns.Add("ValueFlag", typeof(string));

            foreach (DataRowView view in new DataView(Table(f.Layouts), "", "LayoutName", DataViewRowState.CurrentRows))
            {
                DataRow layout = view.Row;
                if (layoutID != null && ToInt(layout["LayoutID"]) != layoutID) continue;
                DataRow row = dt.NewRow();
                foreach (string name in new[] { "LayoutID", "LayoutName", "LayoutData", "GoodsTypeID", "Width", "Height", "Remarks", "ValueFlag" })
                {
                    row[name] = layout[name];
                }
                DataRow goodsType = Find("GoodsType", "GoodsTypeID", layout["GoodsTypeID"]);
                if (goodsType != null)
                {
                    row["GoodsTypeCode"] = goodsType["GoodsTypeCode"];
                    row["GoodsTypeName"] = goodsType["GoodsTypeName"];
                }
                if (f.HasLogo)
                {
                    row["LogoID"] = layout["LogoID"];
                    DataRow logo = Find("Logo", "LogoID", layout["LogoID"]);
                    if (logo != null)
                    {
                        row["LogoName"] = logo["LogoName"];
                        row["LogoNameCode"] = LogoNameCode(logo);
                    }
                }
                dt.Rows.Add(row);
            }
            dt.AcceptChanges();
            return dt;
        }

        private DataRow FindPrintItem(LayoutFamily f, string itemCode)
        {
            foreach (DataRow row in Table(f.PrintItems).Rows)
            {
                if (row["ItemCode"].ToString() == itemCode) return row;
            }
            return null;
        }

        private void DeleteItems(LayoutFamily f, int layoutID)
        {
            DataTable items = Table(f.Items);
            foreach (DataRow row in items.Select())
            {
                if (ToInt(row["LayoutID"]) == layoutID) row.Delete();
            }
            items.AcceptChanges();
        }

        private static ServiceResultEntity NotFound(LayoutFamily f, object layoutID)
        {
            return Failed(string.Format("{0}（ID：{1}）不存在，可能已被删除。", f.Noun, layoutID));
        }

        /// <summary>请求参数（键不区分大小写；DBNull 视为 null）</summary>
        private static object Property(ClientRequestEntity request, string key)
        {
            object value;
            if (request.Properties == null || !request.Properties.TryGetValue(key, out value) || value == DBNull.Value)
            {
                return null;
            }
            return value;
        }

        private static string Text(ClientRequestEntity request, string key)
        {
            object value = Property(request, key);
            return value == null ? null : value.ToString();
        }

        /// <summary>行中的列值（无此列为 DBNull）</summary>
        private static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        private static object DbInt(object value)
        {
            int? id = ToInt(value);
            return id == null ? (object)DBNull.Value : id.Value;
        }

        private static bool Contains(object value, string part)
        {
            return string.IsNullOrEmpty(part) || value.ToString().IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion
    }
}
