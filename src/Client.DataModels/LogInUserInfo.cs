using System.Data;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

namespace Brisalin.LANLEVO.PRD.Client.DataModels
{
    /// <summary>
    /// 登录用户信息（登录时由宿主程序设置）
    /// </summary>
    public static class LogInUserInfo
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfo CurrentUser { get; set; }
    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户实体
        /// </summary>
        public UserEntity CurrentUserEntity { get; set; }

        /// <summary>
        /// 系统参数缓存（表名为 Constant.SysCacheTable 的名称）
        /// </summary>
        public DataSet SysCache { get; set; }

        /// <summary>
        /// 取得系统参数缓存表
        /// </summary>
        /// <param name="table">缓存表</param>
        /// <param name="sort">排序</param>
        public DataTable GetSystemParameterByName(Constant.SysCacheTable table, string sort)
        {
            if (this.SysCache == null || !this.SysCache.Tables.Contains(table.ToString()))
            {
                return null;
            }
            DataView view = new DataView(this.SysCache.Tables[table.ToString()]);
            view.Sort = sort;
            return view.ToTable();
        }
    }

    /// <summary>
    /// 登录用户实体
    /// </summary>
    public class UserEntity
    {
        public int UserID { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// 用户范围权限（PurviewType, PurviewID；PurviewID 为 -1 表示全部）
        /// </summary>
        public DataTable UserRangeRightData { get; set; }
    }
}
