namespace Zenrolor.Controls.Default
{
    /// <summary>
    /// 下拉项类型
    /// </summary>
    public enum itemtype
    {
    }
}
