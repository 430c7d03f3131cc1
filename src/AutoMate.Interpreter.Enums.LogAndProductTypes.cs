/*
 * Defines integer-backed enumerations for log message severities and for two product tiers, each
 * with explicit values that leave gaps between members.
 */
namespace AutoMate.Interpreter.API
{
    public enum AutoMateLogMsgType : int
    {
        Error = 0,
        Warning = 1,
        Info = 2,
        VerboseInfo = 3,
        /// <summary>
        /// Debug is 10 rather than 4, so it does not follow on from VerboseInfo.
        /// </summary>
        Debug = 10
    }

    public enum AutoMateProductTypes : int
    {
        AMUnknown = 0,
        AMDemo = 1,
        AMPro = 5,
        AMPremium = 100
    }
    public enum BPAProductTypes : int
    {
        BPAUnknown = 0,
        BPADemo = 1,
        BPAStandard = 50,
        BPAEnterprise = 100,
        BPADataCenter = 150
    }
}
