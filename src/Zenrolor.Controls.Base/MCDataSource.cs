namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 数据连接
    /// </summary>
    public class MCDataSource
    {
    }
}
