// 替身 (stand-in): FastReport 的 Report, 本机的包源不提供 FastReport.
// 只有本库调用到的成员: 按名称登记数据表, 再按名称取回.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace FastReport
{
    /// <summary>
    /// 报表: 保存按名称登记的数据
    /// </summary>
    public class Report : Component
    {
        private readonly Dictionary<string, DataTable> _dataSources = new Dictionary<string, DataTable>();

        /// <summary>
        /// 以名称登记数据表, 替换原有的
        /// </summary>
        public void RegisterData(DataTable data, string name)
        {
            _dataSources[name] = data;
        }

        /// <summary>
        /// 取回以名称登记的数据, 没有则为null
        /// </summary>
        public DataTable GetDataSource(string name)
        {
            DataTable data;
            return _dataSources.TryGetValue(name, out data) ? data : null;
        }
    }
}
