// Stand-in for the host's missing sign-in (fills LogInUserInfo.CurrentUser from the server stand-in's data), written from the callers in src/.
// 替代品：宿主程序的登录（缺失）。应用服务器无法取得，此处按 src/ 中调用方读取
// LogInUserInfo.CurrentUser 的方式编写：从应用服务器替代品的数据文件中的用户填入当前用户。
using System;
using System.Data;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.DataModels;

namespace Brisalin.LANLEVO.PRD.WCF.Proxys
{
    /// <summary>
    /// 登录替代品
    /// </summary>
    public static class LogInStandIn
    {
        /// <summary>
        /// 以数据文件中的有效用户登录（如 "admin"、"worker01"），设置 LogInUserInfo.CurrentUser；
        /// 用户不存在或无效时返回 false，当前用户不变。
        /// </summary>
        /// <param name="userCode">用户编码（不区分大小写）</param>
        public static bool SignIn(string userCode)
        {
            StandInServer server = StandInServer.Instance;
            lock (server.Sync)
            {
                DataRow user = null;
                foreach (DataRow row in server.Table("User").Rows)
                {
                    if (string.Equals(row["UserCode"].ToString(), userCode, StringComparison.OrdinalIgnoreCase)
                        && StandInServer.ToInt(row["ValueFlag"]) == 1)
                    {
                        user = row;
                    }
                }
                if (user == null)
                {
                    return false;
                }
                int userID = StandInServer.ToInt(user["UserID"]).Value;

                // 用户范围权限
                DataTable rights = new DataTable("UserRangeRight");
                rights.Columns.Add("PurviewType", typeof(int));
                rights.Columns.Add("PurviewID", typeof(string));
                foreach (DataRow row in server.Table("UserRangeRight").Rows)
                {
                    if (StandInServer.ToInt(row["UserID"]) == userID)
                    {
                        rights.Rows.Add(StandInServer.ToInt(row["PurviewType"]), row["PurviewID"].ToString());
                    }
                }
                rights.AcceptChanges();

                // 系统参数缓存
                DataSet sysCache = new DataSet("SysCache");
                foreach (string name in Enum.GetNames(typeof(Constant.SysCacheTable)))
                {
                    if (server.Data.Tables.Contains(name))
                    {
                        sysCache.Tables.Add(server.Table(name).Copy());
                    }
                }

                LogInUserInfo.CurrentUser = new UserInfo
                {
                    CurrentUserEntity = new UserEntity
                    {
                        UserID = userID,
                        UserCode = user["UserCode"].ToString(),
                        UserName = user["UserName"].ToString(),
                        UserRangeRightData = rights
                    },
                    SysCache = sysCache
                };
                return true;
            }
        }
    }
}
