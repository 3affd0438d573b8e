using System;

namespace Zenrolor.Controls.Base
{
    /// <summary>
    /// 控件事件列表中的动作
    /// </summary>
    [Serializable]
    public class DesignAction
    {
    }
}
