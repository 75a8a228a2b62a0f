namespace TallaLix
{
    /// <summary>
    /// 继承了是否可见
    /// </summary>
    interface IVisibilityProperty
    {
        /// <summary>
        /// Internal by default; implementers expose IsVisibility as a read-write bool.
        /// </summary>
        bool IsVisibility { get; set; }
    }
}
