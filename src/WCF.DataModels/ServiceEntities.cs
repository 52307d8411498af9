using System;
using System.Collections.Generic;
using System.Data;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

namespace Brisalin.LANLEVO.PRD.WCF.DataModels
{
    /// <summary>
    /// 客户端请求实体
    /// </summary>
    [Serializable]
    public class ClientRequestEntity
    {
        public ClientRequestEntity()
        {
            this.Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 请求所属的命名空间（模块）
        /// </summary>
        public string NameSpace { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 请求参数（名称不区分大小写）
        /// </summary>
        public Dictionary<string, object> Properties { get; private set; }

        /// <summary>
        /// 请求数据
        /// </summary>
        public DataSet Data { get; set; }
    }

    /// <summary>
    /// 服务处理结果实体
    /// </summary>
    [Serializable]
    public class ServiceResultEntity
    {
        /// <summary>
        /// 处理状态
        /// </summary>
        public Constant.ServiceResultStatus Status { get; set; }

        /// <summary>
        /// 结果数据
        /// </summary>
        public DataSet Data { get; set; }

        /// <summary>
        /// 结果值
        /// </summary>
        public object Result { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
    }
}
