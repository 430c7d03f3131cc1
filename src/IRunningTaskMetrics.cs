/*
 * Exposes how long the last step and the whole task run took.
 */
using System;

namespace AutoMate.Interpreter.API
{
    public interface IRunningTaskMetrics
    {
        TimeSpan LastStepExecutionTimeSpan { get; }
        TimeSpan TaskExecutionTimeSpan { get; }
    }
}
