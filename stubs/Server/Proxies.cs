// Stand-in for the application server's WCF proxies (Brisalin.LANLEVO.PRD.WCF.Proxys), written from the callers in src/.
// 替代品：应用服务器的 WCF 代理（Brisalin.LANLEVO.PRD.WCF.Proxys.*Proxy.Service）。
// 应用服务器无法取得，此处按 src/ 中调用方的用法编写：各代理的 Service 都返回同一个进程内服务器 StandInServer。
namespace Brisalin.LANLEVO.PRD.WCF.Proxys
{
    /// <summary>系统模块代理（替代品）</summary>
    public static class SystemModuleProxy
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>生产控制模块代理（替代品）</summary>
    public static class PCModuleProxy
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>生产管理模块代理（替代品）</summary>
    public static class PMModuleProxy
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>生产管理模块代理（新，替代品）</summary>
    public static class PMModuleProxyNew
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>生产控制模块代理（新，替代品）</summary>
    public static class PCModuleProxyNew
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>人事模块代理（替代品）</summary>
    public static class HRModuleProxy
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }

    /// <summary>公共模块代理（替代品）</summary>
    public static class CommonModuleProxy
    {
        public static StandInServer Service { get { return StandInServer.Instance; } }
    }
}
