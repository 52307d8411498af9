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
        /// 服务处理结果不是成功时，提示结果消息
        /// </summary>
        /// <param name="owner">所属画面</param>
        /// <param name="result">服务处理结果</param>
        public static void Invoke(IWin32Window owner, ServiceResultEntity result)
        {
            if (result == null || result.Status == Constant.ServiceResultStatus.Successful
                || string.IsNullOrEmpty(result.Message))
            {
                return;
            }
            MessageBox.Show(owner, result.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
