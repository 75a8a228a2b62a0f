namespace TallaLix
{
    /// <summary>
    /// 继承了UUID
    /// </summary>
    interface IUUIDProperty
    {
        /// <summary>
        /// Internal by default; implementers expose UUID as a read-write string.
        /// </summary>
        string UUID { get; set; }
    }
}
