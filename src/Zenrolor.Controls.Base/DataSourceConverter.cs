using System.ComponentModel;

namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 数据连接ID的类型转换器
    /// </summary>
    public class DataSourceConverter : StringConverter
    {
    }
}
