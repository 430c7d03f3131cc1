/*
 * Exposes configuration defaults as read-only properties: mail server settings, the default run-as
 * identity, logon and unlock scripts, running-task window appearance, SNMP settings, the agent
 * port and the task cache path.
 */
namespace AutoMate.Interpreter.API
{
    public interface IConfiguration
    {
        string DefaultSMTPServer { get; }
        int DefaultSMTPPort { get; }
        string DefaultSMTPUsername { get; }
        string DefaultRunAsUserName { get; }
        string DefaultRunAsDomain { get; }
        string LogonScript { get; }
        string UnlockScript { get; }
        int LogonScriptKeystrokeDelay { get; }
        bool ShowRunningTaskWindow { get; }
        bool ShowRunningTaskWindowTitlebar { get; }
        bool RunningTaskWindowOnTop { get; }
        string TaskInterruptHotkey { get; }
        string MIBLocation { get; }
        int SNMPTrapPort { get; }
        /// <summary>
        /// ShowTrayIcon is an int, while the other window display settings are bools.
        /// </summary>
        int ShowTrayIcon { get; }
        int AgentPort { get; }
        string TaskCacheFilePath { get; }
        bool DisableForegroundTimeout { get; }
        bool RunningTaskWindowTransparent { get; }
    }
}
