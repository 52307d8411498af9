// Stand-in for the application server (answers the WCF proxies in-process from StandInData.xml), written from the callers in src/.
// 替代品：应用服务器（WCF 服务端）。应用服务器无法取得，此处按 src/ 中调用方的用法编写，
// 在进程内应答各代理的调用：首次使用时从嵌入的数据文件 StandInData.xml（带架构的 DataSet XML）
// 载入内存 DataSet，按参数筛选、关联后返回副本（调用方会给结果追加列和行）。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.DataModels.HRModule;

namespace Brisalin.LANLEVO.PRD.WCF.Proxys
{
    /// <summary>
    /// 进程内的应用服务器替代品（所有代理共用一个实例）
    /// </summary>
    public partial class StandInServer
    {
        #region 实例与数据

        private static readonly StandInServer _instance = new StandInServer();

        /// <summary>唯一实例</summary>
        public static StandInServer Instance { get { return _instance; } }

        /// <summary>数据文件的资源名</summary>
        public const string DataResourceName = "StandInData.xml";

        private readonly object _sync = new object();
        private DataSet _data;

        private StandInServer() { }

        /// <summary>内存中的数据（首次使用时载入；调用方须持有 Sync 锁）</summary>
        internal DataSet Data
        {
            get
            {
                if (_data == null)
                {
                    using (Stream stream = typeof(StandInServer).Assembly.GetManifestResourceStream(DataResourceName))
                    {
                        if (stream == null)
                        {
                            throw new InvalidOperationException("找不到嵌入的数据文件 " + DataResourceName + "。");
                        }
                        DataSet ds = new DataSet();
                        ds.ReadXml(stream, XmlReadMode.ReadSchema);
                        ds.AcceptChanges();
                        _data = ds;
                    }
                }
                return _data;
            }
        }

        internal object Sync { get { return _sync; } }

        /// <summary>内存中的表</summary>
        internal DataTable Table(string name)
        {
            return Data.Tables[name];
        }

        #endregion

        #region 查询方法（SystemModuleProxy 等）

        /// <summary>成型线类型（有效）</summary>
        public DataSet GetGMouldType()
        {
            lock (_sync)
            {
                DataTable dt = Rows("GMouldType", IsValid, "GMouldTypeCode");
                AddSel(dt, "sel");
                return Wrap(dt);
            }
        }

        /// <summary>产品档案（CeaseFlag、ValueFlag 与条件相等的行；null 为不限）</summary>
        public DataSet SerachGoods(GoodsEntity goodsEntity)
        {
            lock (_sync)
            {
                int? ceaseFlag = goodsEntity == null ? null : goodsEntity.CeaseFlag;
                int? valueFlag = goodsEntity == null ? null : goodsEntity.ValueFlag;
                DataTable dt = Rows("Goods", r => (ceaseFlag == null || ToInt(r["CeaseFlag"]) == ceaseFlag)
                                               && (valueFlag == null || ToInt(r["ValueFlag"]) == valueFlag), "GoodsCode");
                AddSel(dt, "sel");
                return Wrap(dt);
            }
        }

        /// <summary>产品类别（valueFlag = 1：有效；isOnlyEnd = 1：只要末级类别）</summary>
        public DataTable GetGoodsType(int valueFlag, int isOnlyEnd)
        {
            lock (_sync)
            {
                DataTable dt = Rows("GoodsType", r => valueFlag != 1 || IsValid(r), "GoodsTypeCode");
                if (isOnlyEnd == 1)
                {
                    RemoveParents(dt, "GoodsTypeCode");
                }
                AddSel(dt, "Sel");
                return dt;
            }
        }

        /// <summary>温湿计（该用户可见的、有效的）</summary>
        public DataSet GetThermometer(ThermometerEntity thermometerEntity)
        {
            lock (_sync)
            {
                int? userID = thermometerEntity == null ? null : thermometerEntity.SelectUserId;
                HashSet<int> visible = new HashSet<int>();
                foreach (DataRow link in Table("ThermometerUser").Rows)
                {
                    if (userID == null || ToInt(link["UserID"]) == userID)
                    {
                        visible.Add(ToInt(link["ThermometerID"]).Value);
                    }
                }
                DataTable dt = Rows("Thermometer", r => IsValid(r) && visible.Contains(ToInt(r["ThermometerID"]).Value), "ThermometerCode");
                Join(dt, "ManagerUserID", "User", "UserID", "UserName", "ManagerName");
                AddSel(dt, "sel");
                return Wrap(dt);
            }
        }

        /// <summary>用户（有效的；IsWorker = 1 时只要生产工号）</summary>
        public DataSet SearchUserData(SUserEntity userEntity)
        {
            lock (_sync)
            {
                bool onlyWorker = userEntity != null && userEntity.IsWorker == 1;
                DataTable dt = Rows("User", r => IsValid(r) && (!onlyWorker || ToInt(r["IsWorker"]) == 1), "UserCode");
                AddSel(dt, "sel");
                return Wrap(dt);
            }
        }

        /// <summary>半检缺陷位置（全部，调用方按 ValueFlag 筛选并自行追加 Sel）</summary>
        public DataSet GetAllScdefectPosition()
        {
            lock (_sync)
            {
                return Wrap(Rows("ScDefectPosition", null, "defectPositionCode"));
            }
        }

        /// <summary>生产线（有效的；ProcuteLineIDS 为逗号分隔的 ID，空为全部）</summary>
        public DataSet GetProductionLine(SearchProductionLineEntity search)
        {
            lock (_sync)
            {
                HashSet<int> ids = IdList(search == null ? null : search.ProcuteLineIDS);
                DataTable dt = Rows("ProductionLine", r => IsValid(r) && InList(ids, r["ProductionLineID"]), "ProductionLineCode");
                AddSel(dt, "Sel");
                return Wrap(dt);
            }
        }

        /// <summary>工种（valueFlag = 1：有效；0：全部）</summary>
        public DataSet GetJobsData(int valueFlag)
        {
            lock (_sync)
            {
                return Wrap(Rows("Jobs", r => valueFlag != 1 || IsValid(r), "JobsCode"));
            }
        }

        /// <summary>缺陷（defectKind = VALID_DATA：有效的；ALL_DATA：全部）</summary>
        public DataSet GetDefectData(byte defectKind)
        {
            lock (_sync)
            {
                DataTable dt = Rows("Defect", r => defectKind != (int)Constant.COMBO_DATA_TYPE.VALID_DATA || IsValid(r), "DefectCode");
                Join(dt, "DefectTypeID", "DefectType", "DefectTypeID", "DefectTypeName", "DefectTypeName");
                AddSel(dt, "Sel");
                return Wrap(dt);
            }
        }

        /// <summary>缺陷类别（全部，调用方按 valueflag 筛选并自行追加 Sel）</summary>
        public DataSet GetAllDefectTypeInfo()
        {
            lock (_sync)
            {
                return Wrap(Rows("DefectType", null, "DefectTypeID"));
            }
        }

        /// <summary>组织机构（comboDataType = VALID_DATA：有效的；ALL_DATA：全部）</summary>
        public DataTable GetOrganizationData(int pageInfo, int comboDataType)
        {
            lock (_sync)
            {
                DataTable all = Rows("Organization", null, "OrganizationCode");
                DataTable dt = Rows("Organization", r => comboDataType != (int)Constant.COMBO_DATA_TYPE.VALID_DATA || IsValid(r), "OrganizationCode");
                dt.Columns.Add("OrganizationFullName", typeof(string));
                foreach (DataRow row in dt.Rows)
                {
                    // 全称：上级（编码为本编码前缀者）名称依次相连
                    string code = row["OrganizationCode"].ToString();
                    List<string> names = new List<string>();
                    foreach (DataRow parent in all.Rows)
                    {
                        string parentCode = parent["OrganizationCode"].ToString();
                        if (code.StartsWith(parentCode, StringComparison.Ordinal))
                        {
                            names.Add(parent["OrganizationName"].ToString());
                        }
                    }
                    row["OrganizationFullName"] = string.Join("-", names.ToArray());
                }
                AddSel(dt, "sel");
                return dt;
            }
        }

        /// <summary>商标（有效的，带 Sel）</summary>
        public DataSet GetAllLogoInfo()
        {
            lock (_sync)
            {
                DataTable dt = Rows("Logo", IsValid, "LogoCode");
                AddSel(dt, "Sel");
                return Wrap(dt);
            }
        }

        /// <summary>商标（有效的，带显示文本 LogoNameCode）</summary>
        public DataSet GetLogoInfo()
        {
            lock (_sync)
            {
                DataTable dt = Rows("Logo", IsValid, "LogoCode");
                dt.Columns.Add("LogoNameCode", typeof(string));
                foreach (DataRow row in dt.Rows)
                {
                    row["LogoNameCode"] = LogoNameCode(row);
                }
                return Wrap(dt);
            }
        }

        /// <summary>工序（有效的；ProcuteLineIDS 为逗号分隔的生产线 ID，空为全部）</summary>
        public DataSet GetProdureList(SearchProductionLineEntity entity)
        {
            lock (_sync)
            {
                HashSet<int> ids = IdList(entity == null ? null : entity.ProcuteLineIDS);
                DataTable dt = Rows("Procedure", r => IsValid(r) && InList(ids, r["ProductionLineID"]), "procedureCode");
                AddSel(dt, "Sel");
                return Wrap(dt);
            }
        }

        /// <summary>数据字典（该类型的；valueFlag = 1：有效的）</summary>
        public DataTable GetDataDictionaryByType(Constant.DictionaryType dictionaryType, int valueFlag)
        {
            lock (_sync)
            {
                return Rows("DataDictionary", r => ToInt(r["DictionaryType"]) == (int)dictionaryType && (valueFlag != 1 || IsValid(r)), "DisplayNo");
            }
        }

        /// <summary>职务（有效的）</summary>
        public DataSet GetMSTPostInfo()
        {
            lock (_sync)
            {
                return Wrap(Rows("Post", IsValid, "PostCode"));
            }
        }

        /// <summary>员工（ValueFlag：true 有效的，false 无效的，null 全部）</summary>
        public DataSet SearchHrStaff(SearchStaffEntity staffEntity)
        {
            lock (_sync)
            {
                bool? valueFlag = staffEntity == null ? null : staffEntity.ValueFlag;
                DataTable dt = Rows("Staff", r => valueFlag == null || IsValid(r) == valueFlag.Value, "StaffCode");
                Join(dt, "StaffStatus", "StaffStatus", "StaffStatusID", "StaffStatusName", "StaffStatusName");
                Join(dt, "Jobs", "Jobs", "JobsID", "JobsName", "JobsName");
                Join(dt, "OrganizationID", "Organization", "OrganizationID", "OrganizationName", "OrganizationName");
                Join(dt, "Post", "Post", "PostID", "PostName", "PostName");
                return Wrap(dt);
            }
        }

        /// <summary>盘点单（CheckType 0，有效的）</summary>
        public DataSet GetInCheckedList()
        {
            lock (_sync)
            {
                return Wrap(InCheckedList(0));
            }
        }

        /// <summary>
        /// 成型线（有效的）。GROUTINGLINEIDS：逗号分隔的 ID，空为全部；
        /// BEGINUSEDDATEEND：当日在用的；isYZJ = 1：最后绑定条码时间在 BindBarCodeTime～BindBarCodeTimeEnd 之间的。
        /// </summary>
        public DataSet GetGroutingLine(GroutingLineEntity groutingLineEntity)
        {
            lock (_sync)
            {
                GroutingLineEntity e = groutingLineEntity ?? new GroutingLineEntity();
                HashSet<int> ids = IdList(e.GROUTINGLINEIDS);
                DataTable dt = Rows("GroutingLine", r =>
                {
                    if (!IsValid(r) || !InList(ids, r["GroutingLineID"])) return false;
                    if (e.BEGINUSEDDATEEND != null)
                    {
                        DateTime day = e.BEGINUSEDDATEEND.Value.Date;
                        if (ToDate(r["BeginUsedDate"]) > day.AddDays(1).AddTicks(-1)) return false;
                        if (ToDate(r["EndUsedDate"]) != null && ToDate(r["EndUsedDate"]) < day) return false;
                    }
                    if (e.isYZJ == 1)
                    {
                        DateTime? bind = ToDate(r["LastBindBarCodeTime"]);
                        if (bind == null) return false;
                        if (e.BindBarCodeTime != null && bind < e.BindBarCodeTime) return false;
                        if (e.BindBarCodeTimeEnd != null && bind > e.BindBarCodeTimeEnd) return false;
                    }
                    return true;
                }, "GroutingLineCode");
                Join(dt, "GMouldTypeID", "GMouldType", "GMouldTypeID", "CanManyTimes", "CANMANYTIMES");
                Join(dt, "GMouldStatus", "GMouldStatus", "GMouldStatusID", "GMouldStatusName", "GMOULDSTATUSNAME");
                Join(dt, "UserId", "User", "UserID", "UserCode", "UserCode");
                Join(dt, "UserId", "User", "UserID", "UserName", "UserName");
                dt.Columns.Add("UserCodeList", typeof(string));
                foreach (DataRow row in dt.Rows)
                {
                    List<string> codes = new List<string>();
                    foreach (DataRow link in Table("GroutingLineUser").Rows)
                    {
                        if (Equals(ToInt(link["GroutingLineID"]), ToInt(row["GroutingLineID"])))
                        {
                            object code = Lookup("User", "UserID", link["UserID"], "UserCode");
                            if (code != DBNull.Value) codes.Add(code.ToString());
                        }
                    }
                    row["UserCodeList"] = string.Join(",", codes.ToArray());
                }
                AddSel(dt, "sel");
                return Wrap(dt);
            }
        }

        /// <summary>窑炉（有效的，带 Sel；供 S_CMN_023）</summary>
        public DataSet GetKilnData()
        {
            lock (_sync)
            {
                DataTable dt = Rows("Kiln", IsValid, "KilnCode");
                AddSel(dt, "Sel");
                return Wrap(dt);
            }
        }

        #endregion

        #region 通用请求（PMModuleProxyNew / PCModuleProxyNew）

        /// <summary>
        /// 通用请求："GBChecked"/"FPC1101" 的 "seachbox_GetList" 返回 CheckType 1/2 的盘点单
        /// </summary>
        public ServiceResultEntity HandleRequest(ClientRequestEntity request)
        {
            try
            {
                lock (_sync)
                {
                    if (request != null && string.Equals(request.Name, "seachbox_GetList", StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.Equals(request.NameSpace, "GBChecked", StringComparison.OrdinalIgnoreCase))
                        {
                            return Success(Wrap(InCheckedList(1)), null);
                        }
                        if (string.Equals(request.NameSpace, "FPC1101", StringComparison.OrdinalIgnoreCase))
                        {
                            return Success(Wrap(InCheckedList(2)), null);
                        }
                    }
                    return UnknownRequest(request);
                }
            }
            catch (Exception ex)
            {
                return new ServiceResultEntity { Status = Constant.ServiceResultStatus.ServerError, Message = "服务器处理请求时发生错误：" + ex.Message };
            }
        }

        private DataTable InCheckedList(int checkType)
        {
            return Rows("InChecked", r => IsValid(r) && ToInt(r["CheckType"]) == checkType, "InCheckedNo");
        }

        #endregion

        #region 辅助

        /// <summary>表中满足条件的行（副本，排序后）</summary>
        private DataTable Rows(string tableName, Func<DataRow, bool> predicate, string sort)
        {
            DataTable source = Table(tableName);
            DataTable result = source.Clone();
            foreach (DataRowView view in new DataView(source, "", sort, DataViewRowState.CurrentRows))
            {
                if (predicate == null || predicate(view.Row))
                {
                    result.ImportRow(view.Row);
                }
            }
            return result;
        }

        /// <summary>按外键从另一表取值，追加为新列</summary>
        private void Join(DataTable dt, string keyColumn, string tableName, string pkColumn, string valueColumn, string newColumn)
        {
            DataColumn column = dt.Columns.Add(newColumn, Table(tableName).Columns[valueColumn].DataType);
            foreach (DataRow row in dt.Rows)
            {
                row[column] = Lookup(tableName, pkColumn, row[keyColumn], valueColumn);
            }
        }

        /// <summary>按主键取值（无则 DBNull）</summary>
        private object Lookup(string tableName, string pkColumn, object key, string valueColumn)
        {
            DataRow row = Find(tableName, pkColumn, key);
            return row == null ? DBNull.Value : row[valueColumn];
        }

        /// <summary>按主键找行（无则 null）</summary>
        internal DataRow Find(string tableName, string pkColumn, object key)
        {
            int? id = ToInt(key);
            if (id == null) return null;
            foreach (DataRow row in Table(tableName).Rows)
            {
                if (row.RowState != DataRowState.Deleted && ToInt(row[pkColumn]) == id)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>删除有下级（编码为其前缀）的行，只留末级</summary>
        private static void RemoveParents(DataTable dt, string codeColumn)
        {
            List<DataRow> parents = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                string code = row[codeColumn].ToString();
                foreach (DataRow other in dt.Rows)
                {
                    string otherCode = other[codeColumn].ToString();
                    if (otherCode.Length > code.Length && otherCode.StartsWith(code, StringComparison.Ordinal))
                    {
                        parents.Add(row);
                        break;
                    }
                }
            }
            foreach (DataRow row in parents)
            {
                dt.Rows.Remove(row);
            }
        }

        /// <summary>追加选择列（"0"）</summary>
        private static void AddSel(DataTable dt, string name)
        {
            DataColumn column = dt.Columns.Add(name, typeof(string));
            column.DefaultValue = "0";
            foreach (DataRow row in dt.Rows)
            {
                row[column] = "0";
            }
            dt.AcceptChanges();
        }

        private static DataSet Wrap(DataTable dt)
        {
            dt.AcceptChanges();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        private static bool IsValid(DataRow row)
        {
            return ToInt(row["ValueFlag"]) == 1;
        }

        private static string LogoNameCode(DataRow logo)
        {
            return logo["LogoName"] + "【" + logo["LogoCode"] + "】";
        }

        /// <summary>逗号分隔的 ID 列表（空为 null，即不限）</summary>
        private static HashSet<int> IdList(string ids)
        {
            if (string.IsNullOrWhiteSpace(ids)) return null;
            HashSet<int> set = new HashSet<int>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id)) set.Add(id);
            }
            return set;
        }

        private static bool InList(HashSet<int> ids, object value)
        {
            int? id = ToInt(value);
            return ids == null || (id != null && ids.Contains(id.Value));
        }

        internal static int? ToInt(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            string text = value as string;
            if (text != null)
            {
                int parsed;
                return int.TryParse(text.Trim(), out parsed) ? (int?)parsed : null;
            }
            return Convert.ToInt32(value);
        }

        private static DateTime? ToDate(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            return Convert.ToDateTime(value);
        }

        private static ServiceResultEntity Success(DataSet data, object result)
        {
            return new ServiceResultEntity { Status = Constant.ServiceResultStatus.Successful, Data = data, Result = result };
        }

        private static ServiceResultEntity Failed(string message)
        {
            return new ServiceResultEntity { Status = Constant.ServiceResultStatus.Failed, Message = message };
        }

        private static ServiceResultEntity UnknownRequest(ClientRequestEntity request)
        {
            return Failed(request == null
                ? "请求为空。"
                : string.Format("服务器不支持此请求（{0}/{1}）。", request.NameSpace, request.Name));
        }

        #endregion
    }
}
