/*
 * Exposes runtime state as read-only properties: agent and folder settings, the current task,
 * function, step and last error, workflow, instance and transaction identifiers, and named JSON
 * clients fetched through GetJsonObject. Every property has only a getter, so consumers can
 * observe this state but not change it.
 */
using AutoMate.Constructs.v11.Json;
using AutoMate.Utilities.v11;

namespace AutoMate.Interpreter.API
{
    public interface IAutoMateRuntimeProperties
    {
        string TasksDefaultFolder { get; }
        string AgentId { get; }
        string AgentName { get; }
        string AutoMateLogfile { get; }

        // Current State Properties
        string AutoMateVersionString { get; }
        int CurrentStepNumber { get; }
        int CurrentStepIndex { get; }
        string CurrentAML { get; }
        string CurrentFunctionName { get; }
        string CurrentTaskName { get; }
        int LastErrorCode { get; }
        string LastErrorText { get; }
        string ManagedTaskId { get; }
        string InstanceId { get; }
        string ParentTaskName { get; }

        string CurrentWorkflowId { get; }

        string CurrentWorkflowInstanceId { get; }
        
        string CurrentTransactionId { get; }

        string CurrentWorkflowName { get; }
        /// <summary>
        /// The only method here; it looks up a JSON client object by its name.
        /// </summary>
        IJsonClient GetJsonObject(string name);
    }
}
