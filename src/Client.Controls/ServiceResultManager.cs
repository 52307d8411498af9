/*
 * Shows a warning box for service results whose status is ServerError and whose message is
 * non-empty; every other result is left to the caller.
 */
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.WCF.DataModels;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 服务处理结果的共通处理
    /// </summary>
    public static class ServiceResultManager
    {
        /// <summary>
        /// 服务异常时，提示结果消息（业务处理失败由调用方自行提示）
        /// </summary>
        /// <param name="owner">所属画面</param>
        /// <param name="result">服务处理结果</param>
        public static void Invoke(IWin32Window owner, ServiceResultEntity result)
        {
            // A null result, any other status, or a null or empty message all return without
            // showing a box.
            if (result == null || result.Status != Constant.ServiceResultStatus.ServerError
                || string.IsNullOrEmpty(result.Message))
            {
                return;
            }
            MessageBox.Show(owner, result.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
