namespace FenvaDex.Union
{
    /// <summary>
    /// 演示按钮把自己的 item id 交给分发器
    /// </summary>
    public interface IFunctionDispatcher
    {
        void FunctionDispatch(string itemNameId);
    }
}
