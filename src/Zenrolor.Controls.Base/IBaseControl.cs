namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 宿主程序设置和读取控件所用的公共接口
    /// </summary>
    public interface IBaseControl
    {
        /// <summary>
        /// 控件Key
        /// </summary>
        string MCKey { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        object MCValue { get; set; }

        /// <summary>
        /// 根控件
        /// </summary>
        IBaseControl MCRoot { get; set; }

        /// <summary>
        /// 数据连接ID
        /// </summary>
        string MCDataSourceID { get; set; }

        /// <summary>
        /// 数据连接
        /// </summary>
        MCDataSource MCDataSource { get; set; }

        /// <summary>
        /// 是否为数据库控件
        /// </summary>
        bool IsDbControl { get; set; }

        /// <summary>
        /// 初始化SQL
        /// </summary>
        string InitDataSource { get; set; }

        /// <summary>
        /// 执行SQL
        /// </summary>
        string ActionDataSource { get; set; }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        object BindDataSource { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        DbOptionTypes DbOptionType { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        bool MCVisible { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        bool MCEnabled { get; set; }

        /// <summary>
        /// 是否通过验证
        /// </summary>
        bool IsValid { get; set; }
    }
}
