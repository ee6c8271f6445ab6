namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    /// <summary>
    /// The current state of the running export/package
    /// </summary>
    public enum ProcessStateEnum
    {
        /// <summary>
        /// Unknown is 0, so a state that was never set reads as Unknown, not Created.
        /// </summary>
        Unknown = 0,
        Created = 1,
        Running = 2,
        Succeeded = 3,
        Failed = 4
    }
}
