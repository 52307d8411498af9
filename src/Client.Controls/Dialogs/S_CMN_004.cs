/*
 * A post chooser built on SearchDialogBase with base(0) and caller-supplied data; its name
 * condition is filled in advance from the argument.
 */
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 职务选择画面（dkPostSearchBox 使用，数据源由调用方传入，单选）
    /// </summary>
    public class S_CMN_004 : SearchDialogBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="postName">初始查询条件：职务名称</param>
        public S_CMN_004(string postName)
            : base(0)
        {
            this.Text = "职务";
            this.SetCodeCondition("职务编码", "PostCode");
            this.SetNameCondition("职务名称", "PostName");
            this.AddColumn("PostID", "职务ID", 0);
            this.AddColumn("PostCode", "职务编码", 150);
            this.AddColumn("PostName", "职务名称", 250);
            // This runs after the name condition is declared; the name is trimmed, and a null
            // argument gives an empty condition.
            this.NameConditionText = (postName ?? string.Empty).Trim();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 选择的职务行（PostID, PostCode, PostName）
        /// </summary>
        public DataRow PostRow
        {
            get { return this.SelectedRow; }
        }

        #endregion
    }
}
