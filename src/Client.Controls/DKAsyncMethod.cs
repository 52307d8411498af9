namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 异步处理的方法
    /// </summary>
    /// <typeparam name="T">返回值类型</typeparam>
    public delegate T DKAsyncMethod<T>();
}
