/*
 * Shared constants: button captions and enums for service results, paging, combo data, permission
 * scopes, dictionary types and cached tables. Explicit enum values tie each member to a fixed
 * number, so changing one changes the meaning of every stored or compared number.
 */
namespace Brisalin.LANLEVO.PRD.Basics.BaseResources
{
    /// <summary>
    /// 系统常量
    /// </summary>
    public static class Constant
    {
        #region 按钮文本

        /// <summary>
        /// These captions overlap ButtonText but with different access keys; BTN_CANCEL here is
        /// "取消(&amp;X)" while ButtonText.BTN_CANCEL is "取消".
        /// </summary>
        public const string TSBTN_ADAPTIVE = "自适应列宽(&A)";
        public const string BTN_SEARCH = "查询(&Q)";
        public const string BTN_CLEARCONDITION = "清空条件(&C)";
        public const string BTN_SUBMIT = "确定(&S)";
        public const string BTN_CANCEL = "取消(&X)";

        #endregion

        #region 枚举

        /// <summary>
        /// 服务处理结果状态
        /// </summary>
        public enum ServiceResultStatus
        {
            /// <summary>成功</summary>
            Successful = 0,
            /// <summary>成功</summary>
            Success = Successful,
            /// <summary>业务处理失败</summary>
            Failed = 1,
            /// <summary>服务异常</summary>
            ServerError = 2
        }

        /// <summary>
        /// 分页信息
        /// </summary>
        public enum PageInfo
        {
            /// <summary>全部数据（不分页）</summary>
            GridDataAll = 0
        }

        /// <summary>
        /// 下拉数据类型
        /// </summary>
        public enum COMBO_DATA_TYPE
        {
            /// <summary>全部数据</summary>
            ALL_DATA = 0,
            /// <summary>有效数据</summary>
            VALID_DATA = 1
        }

        /// <summary>
        /// 用户范围权限类型（UserRangeRightData.PurviewType）
        /// </summary>
        public enum PurviewType
        {
            /// <summary>组织机构操作权限</summary>
            Organization = 1,
            /// <summary>组织机构查看权限</summary>
            OrganizationView = 2,
            /// <summary>部门操作权限</summary>
            Department = 3,
            /// <summary>部门查看权限</summary>
            QueryDepartment = 4
        }

        /// <summary>
        /// 数据字典类型
        /// </summary>
        public enum DictionaryType
        {
            /// <summary>通用</summary>
            Common = 1
        }

        /// <summary>
        /// 系统缓存表
        /// </summary>
        public enum SysCacheTable
        {
            /// <summary>
            /// These members take implicit values 0 to 3 in declaration order, so inserting a
            /// member shifts every later value.
            /// </summary>
            HR_RES_GENDER,
            HR_RES_MARITALSTATUS,
            HR_RES_NATIONAL,
            HR_RES_EDUCATIONAL
        }

        #endregion
    }
}
