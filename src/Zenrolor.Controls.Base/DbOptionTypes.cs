namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum DbOptionTypes
    {
    }
}
