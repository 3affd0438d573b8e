namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 受权限控制的控件
    /// </summary>
    public interface IPurviewControl
    {
        /// <summary>
        /// 是否受权限控制
        /// </summary>
        bool MCPurview { get; set; }
    }
}
