// Stands in for TService.TSSubSet of the TService host (absent): one job for the host's scheduler (command, message data, priority).
namespace TService
{
    public class TSSubSet
    {
        public TSSubSet(TSAppReqCmds cmd, string msgData, int priority)
        {
            Cmd = cmd;
            MsgData = msgData;
            Priority = priority;
        }

        public TSAppReqCmds Cmd { get; }

        public string MsgData { get; }

        public int Priority { get; }
    }
}
