using System;

namespace Brisalin.LANLEVO.PRD.WCF.DataModels
{
    /// <summary>
    /// 产品查询条件
    /// </summary>
    [Serializable]
    public class GoodsEntity
    {
        /// <summary>停用标识</summary>
        public int? CeaseFlag { get; set; }
        /// <summary>有效标识</summary>
        public int? ValueFlag { get; set; }
    }

    /// <summary>
    /// 温湿计查询条件
    /// </summary>
    [Serializable]
    public class ThermometerEntity
    {
        /// <summary>查询的用户ID</summary>
        public int? SelectUserId { get; set; }
    }

    /// <summary>
    /// 用户查询条件
    /// </summary>
    [Serializable]
    public class SUserEntity
    {
        /// <summary>是否生产工号（1：是，0：否）</summary>
        public int? IsWorker { get; set; }
    }

    /// <summary>
    /// 生产线查询条件
    /// </summary>
    [Serializable]
    public class SearchProductionLineEntity
    {
        /// <summary>生产线ID（逗号分隔）</summary>
        public string ProcuteLineIDS { get; set; }
    }

    /// <summary>
    /// 成型线查询条件
    /// </summary>
    [Serializable]
    public class GroutingLineEntity
    {
        /// <summary>成型线ID（逗号分隔）</summary>
        public string GROUTINGLINEIDS { get; set; }
        /// <summary>使用日期</summary>
        public DateTime? BEGINUSEDDATEEND { get; set; }
        /// <summary>注浆日期</summary>
        public DateTime? DailyTime { get; set; }
        /// <summary>是否绑定条码（1：是）</summary>
        public int? isYZJ { get; set; }
        /// <summary>绑定条码开始时间</summary>
        public DateTime? BindBarCodeTime { get; set; }
        /// <summary>绑定条码结束时间</summary>
        public DateTime? BindBarCodeTimeEnd { get; set; }
    }
}

namespace Brisalin.LANLEVO.PRD.WCF.DataModels.HRModule
{
    /// <summary>
    /// 员工查询条件
    /// </summary>
    [Serializable]
    public class SearchStaffEntity
    {
        /// <summary>有效标识</summary>
        public bool? ValueFlag { get; set; }
    }
}
