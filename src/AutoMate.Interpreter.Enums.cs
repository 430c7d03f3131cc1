using System;

namespace AutoMate.Interpreter.API
{
    /// <summary>
    /// Bit flags: values combine by OR, for example TaskStart | StepEnd is 1 + 8 = 9.
    /// </summary>
    [Flags]
    public enum LoggingEvents
    {
        None = 0,
        TaskStart = 1,
        TaskEnd = 2,
        StepStart = 4,
        StepEnd = 8,
        StepDetails = 16,
        InfoMessage = 32,
        WarningMessage = 64,
        ErrorMessage = 128,
        DebugMessageMessage = 256,
        /// <summary>
        /// All is -1, every bit set, so it also covers flags added later; testing for it with
        /// HasFlag is true only when all bits are set.
        /// </summary>
        All = -1,
    }

    /// <summary>
    /// Several states mark the interpreter as busy; Completed and Terminated do not allow stepping.
    /// </summary>
    public enum TaskInterpreterState : int
    {
        /// <summary>
        /// A task interpreter that is in the Uninitialized state has not been setup yet
        /// </summary>
        Uninitialized,
        /// <summary>
        /// Indicates an interpreter is currently in the process of initialization and is not yet ready for a command
        /// An interpreter in this state is considered busy and cannot accept further commands
        /// </summary>
        Initializing,
        /// <summary>
        /// Indicates an interpreter has completed initialization and is ready to accept commands
        /// </summary>
        Initialized,
        /// <summary>
        /// Indicates an interpreter is in the middle of executing a task, the task has not completed or reached any breakpoint/pause
        /// An interpreter in this state is considered busy and cannot accept further commands
        /// </summary>
        Executing,
        /// <summary>
        /// Indicates that an executing task in the RTE has been paused at a particular step and can be continued and finished through step or execute commands
        /// IF the interpreter is subsequently started/executed, it will change back to Executing
        /// If the interpreter is subsequently stepped, it will result in executing one step and continuing to remain in this state
        /// </summary>
        PausedAtStep,
        /// <summary>
        /// Indicates that the RTE has reached a breakpoint in the current task execution, stopping the flow of the task
        /// IF the interpreter is subsequently started/executed, it will change back to Executing
        /// If the interpreter is subsequently stepped, it will result in executing one step and continuing to remain in this state
        /// </summary>
        PausedAtBreakpoint,
        /// <summary>
        /// Indicates that a call was made running a subtask via a RUNTASK_S (the RTE itself is now serving as a host for the child task)
        /// IF the parent is subsequently executed, it will terminate the child RTE interpreter and return the parent to the Completed state
        /// If the parent is subsequently stepped, it will also terminate the child RTE and return the parent to the Completed state
        /// </summary>
        SubtaskCompleted,
        /// <summary>
        /// Indicates that a previous execution of the task in the RTE has successfully run to completion (with a successful, failed, aborted, stopped, critical, etc. status)
        /// The interpreter will remain in this state until it is either torn down (the safest option, especially for failsafe operational stability, or if it is instructed to setup using a new task file
        /// Tasks in this state cannot be stepped again
        /// </summary>
        Completed,
        /// <summary>
        /// Indicates that an InterpreterHost has received the TerminateInterpreter command, and will translate that state here if the interpreter is terminated through that mechanism prior to it completing
        /// Tasks in this state cannot be stepped
        /// </summary>
        Terminated,
    }

    /// <summary>
    /// Enumerates the progression of possible executed step results in a task execution post-step.
    /// </summary>
    public enum StepResult : int
    {
        /// <summary>
        /// The numeric values are fixed and may be stored or compared as ints, so they must not be
        /// renumbered.
        /// </summary>
        Success = 0,
        Fail = 1,
        Stop = 2,
        Abort = 3,
        Unknown = 4,
        StopViaAction = 5,
        FailViaAction = 6,
        ReturnFunction = 7,
    }

    /// <summary>
    /// Values are not consecutive (3 and 5 to 9 are unused), so a range check cannot be used for
    /// validation.
    /// </summary>
    public enum TaskMessageType : int
    {
        TaskMessageType_Error = 0,
        TaskMessageType_Warning = 1,
        TaskMessageType_Info = 2,
        /// <summary>
        /// VerboseInfo is 4 here but 3 in AutoMateLogMsgType, so the two enums cannot be cast into
        /// each other directly.
        /// </summary>
        TaskMessageType_VerboseInfo = 4,
        TaskMessageType_Debug = 10
    }

    /// <summary>
    /// Values rise with severity from Debug 0 to CriticalInternal 5, so a comparison against a
    /// threshold keeps its meaning.
    /// </summary>
    public enum TaskErrorType : int
    {
        TaskErrorType_Debug = 0,
        TaskErrorType_Information = 1,
        TaskErrorType_Warning = 2,
        TaskErrorType_Critical = 3,
        TaskErrorType_Halt = 4,
        TaskErrorType_CriticalInternal = 5,
    }

    public enum TaskStartReason : int
    {
        /// <summary>
        /// An unknown start reason.
        /// </summary>
        Unknown,
        /// <summary>
        /// A task run by a user or system manually (i.e. from message box in the Task Design Environment)
        /// </summary>
        Manual,
        /// <summary>
        /// A task that was started by a trigger.
        /// </summary>
        Triggered,
        /// <summary>
        /// A task run as a subtask of another task , via Run Task
        /// </summary>
        Subtask
    }

    /// <summary>
    /// Unknown is 0, the default value, so a TaskResult that was never assigned reads as Unknown.
    /// </summary>
    public enum TaskResult : int
    {
        /// <summary>
        /// Enumeration indicating that the task has not run to completion, or a completion result is otherwise unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a SUCCESS on the last step
        /// </summary>
        Success,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a FAIL on the last step
        /// </summary>
        Failed,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with an ABORT
        /// </summary>
        Aborted,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a STOP
        /// </summary>
        Stopped,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a CRITICAL step
        /// </summary>
        Critical,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a STOP VIA ACTION
        /// </summary>
        StoppedViaAction,
        /// <summary>
        /// Enumeration indicating that the most recent execution of the task finished with a FAIL VIA ACTION
        /// </summary>
        FailViaAction
    }

}
