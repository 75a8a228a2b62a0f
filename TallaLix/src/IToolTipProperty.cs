namespace TallaLix
{
    /// <summary>
    /// 继承了提示
    /// </summary>
    interface IToolTipProperty
    {
        /// <summary>
        /// Internal by default, so only this assembly can use it. WingmanEffect and WingmanFixValue
        /// implement it.
        /// </summary>
        string ToolTip { get; set; }
    }
}
