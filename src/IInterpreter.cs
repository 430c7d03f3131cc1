using System;
using System.Collections.Generic;

namespace AutoMate.Interpreter.API
{
    /// <summary>
    /// This interface represents the AutoMate interpreter engine.
    /// It manages the execution of AutoMate Tasks.
    /// </summary>
    interface IInterpreter
    {
        /// <summary>
        /// This property tells whether or not this interpreter is currently running a Task in single-step mode for debugging.
        /// If this property is a positive value then an attempt to engage a task interpreter to perform any single step execution mode, 
        /// will throw an interpreter exception for concurrent execution attempt.
        /// This flag will remain positive while the interpreter is in a single step mode debugging session
        /// </summary>
        int Debugging { get; set; }

        /// <summary>
        /// Like the other status flags here this is an int rather than a bool; see the Debugging
        /// property for how a positive value is read.
        /// </summary>
        int Running { get; }

        /// <summary>
        /// This setting represents the total number of steps in the currently execute task (function).
        /// </summary>
        int TotalSteps { get; }

        /// <summary>
        /// This setting represents whether the interpreter host has failed while trying to run the task.
        /// A failure is an internal error to the Interpreter and not a task level error.
        /// </summary>
        int TaskFailed { get; }

        /// <summary>
        /// This property tells whether either the interpreter was aborted using TaskAbort or if there is a request to TaskAbort
        /// </summary>
        int TaskAborted { get; }

        /// <summary>
        /// This property tells whether the task was stopped.
        /// </summary>
        int TaskStopped { get; }

        /// <summary>
        /// This setting sets the password for the active interpreter.
        /// If the task is password protected, then call this function to set a password for the interpreter to use for subtask invocation.
        /// </summary>
        string TaskPassword { set; }

        /// <summary>
        /// Typed as object so callers must cast it to the type the engine actually uses.
        /// </summary>
        object VariableEnginePtr { get; set; }

        /// <summary>
        /// Set this property to change the log file name to be written to when the task runs.
        /// </summary>
        string TaskLogFile { get; set; }

        /// <summary>
        /// Set this property to log the starting of a step.
        /// Verbose logging will log this item.
        /// </summary>
        bool LogStepStart { get; set; }

        /// <summary>
        /// Set this property to log the ending of a step.
        /// Verbose logging will log this item.
        /// </summary>
        bool LogStepEnd { get; set; }

        /// <summary>
        /// Set this property to log the details of a step if there is a change, such as an error.
        /// Verbose logging will log this item.
        /// </summary>
        bool LogStepDetails { get; set; }

        /// <summary>
        /// Set this property to log Information level messages to the System.Diagnostics.Trace so that they get added to log4net logs.
        /// Basic logging will log this item.
        /// </summary>
        bool LogStepInfoToSystemLog { get; set; }


        /// <summary>
        /// This property tells if DB logging has been set directly.
        /// </summary>
        bool OverrideDBLogging { get; set; }

        /// <summary>
        /// This property is deprecated.  Do not use.
        /// Please use DBLoggingLevel and OverrideDBLogging instead.
        /// </summary>
        bool DBLogStepStart { get; set; }

        /// <summary>
        /// This property is deprecated.  Do not use.
        /// Please use DBLoggingLevel and OverrideDBLogging instead.
        /// </summary>
        bool DBLogTaskEnd { get; set; }

        /// <summary>
        /// This property is deprecated.  Do not use.
        /// Please use DBLoggingLevel and OverrideDBLogging instead.
        /// </summary>
        bool DBLogStepEnd { get; set; }

        /// <summary>
        /// This property is deprecated.  Do not use.
        /// Please use DBLoggingLevel and OverrideDBLogging instead.
        /// </summary>
        bool DBLogTaskStart { get; set; }

        /// <summary>
        /// Set this property to log the details of a step if there is an error to the database
        /// This can be changed during executions, executes next step or subtask.
        /// Default value: true
        /// </summary>
        bool DBLogStepDetails { get; set; }

        /// <summary>
        /// Returns the cumulative text of the latest X errors in the stack.
        /// This does not include task/step/function information.
        /// </summary>
        /// <seealso cref="TaskStack"/>
        string ErrorStack { get; }

        /// <summary>
        /// Returns the Runtime Task Error Stack Items, delimited by |, corresponding to any task;function;step, if any, that was on the execution stack at the moment of error
        /// </summary>
        /// <seealso cref="ErrorStack"/>
        string TaskStack { get; }

        /// <summary>
        /// Sets the serial code.
        /// This must be set either through this property or through the GetConstantsFromRegistry() function prior to invoking any functions after the interpreter has started the task.
        /// </summary>
        string SerialCode { set; }

        /// <summary>
        /// Typed as object so callers must cast it to the type the engine actually uses.
        /// </summary>
        object TopVariableList { get; }

        /// <summary>
        /// Gets/Sets the task id for the interpreter.
        /// Managed tasks will set this value.
        /// Unmanaged interpreters will have this value set to Guid.Empty.
        /// Unmanaged interpreters do not use this value.
        /// </summary>
        string TaskID { get; set; }

        /// <summary>
        /// Stays Unknown until a run ends; after that it reflects the most recent run only.
        /// </summary>
        TaskResult TaskResult { get; }


        /// <summary>
        /// To specify another function to run as the starting point for the interpreter, set this property to the name of the task to run.
        /// </summary>
        string EntryPointFunctionName { get; set; }

        /// <summary>
        /// This property specifies the maximum number of steps a task is allowed to execute. 
        /// If the task reaches the TaskTimeout number of steps, the task aborts with a system error (typically this is a runaway task / infinite loop).
        /// Tasks automatically inherit the value of default.task.steps.max.limit from amconfig.dat unless the interpreter is manually set to an alternative value AFTER the SetupRTE()/SetupInterpreter() functionality.
        /// </summary>
        int TaskTimeout { get; set; }

        /// <summary>
        /// Loads the task file and prepares the interpreter; TaskTimeout set before this call is
        /// replaced by the configured default.
        /// </summary>
        void SetupInterpreter(string strTaskFile);

        /// <summary>
        /// Call this function when you are ready to actually run the task code.
        /// This function will start the task, and return upon completion.
        /// Unless you configure things in advance, the task will execute without user intervention.
        /// </summary>
        void StartTask();

        /// <summary>
        /// This function executes the next step of the task, and returns.
        /// This function allows you to create a real point of control in your program, similar to a breakpoint.
        /// In addition, you can call other single step API functions to discern the return codes, etc.
        /// Indeed, you can write a complex Task debugger in your application using this API call.
        /// </summary>
        void StepTask();

        /// <summary>
        /// This function immediately aborts the Task.
        /// The task will abort the next code line that it executes. 
        /// </summary>
        void AbortTask();

        /// <summary>
        /// Calling this function will evaluate the given AutoMate expression by calling the AutoMate EVALUATE_S verb.
        /// </summary>
        string EvaluateExpression(string bstrExpression, out string bstrErrorText);

        /// <summary>
        /// Creates a variable in the interpreter's variable engine.
        /// </summary>
        void CreateVariable(string bstrVarName, string bstrVarValue);

        /// <summary>
        /// Gets the value of a variable in the interpreters' variable engine
        /// </summary>
        /// <param name="bstrVariable">The name of the variable to fetch</param>
        /// <param name="bstrContents">The value within the variable</param>
        /// <param name="bstrErrorText">Error description if the variable</param>
        bool GetVariableContentsAsString(string bstrVariable, out string bstrContents, out string bstrErrorText);

        /// <summary>
        /// This function sets a breakpoint at the given function and step number.
        /// </summary>
        /// <param name="FunctionName">The name of the function or empty string for the default function.</param>
        void SetBreakpoint(string FunctionName, int iStepNumber, bool Enable);

        /// <summary>
        /// Read-only function which returns true if the specified function,step is a breakpoint.
        /// </summary>
        bool IsBreakpoint(string FunctionName, int iStepNumber);

        /// <summary>
        /// This function restarts task execution when the task execution has paused due to using SetBreakpoint.
        /// </summary>
        void ContinueTask();

        /// <summary>
        /// This function is not currently used.
        /// </summary>
        void SetRunningTaskID(string bstrNewID);

        /// <summary>
        /// With bAutoCreate the variable is created when it is missing.
        /// </summary>
        void SetVariable(string bstrVarName, string bstrVarValue, bool bAutoCreate);

        /// <summary>
        /// This function is not currently used.
        /// </summary>
        string GetRunningTaskID();

        /// <summary>
        /// LoadFromVariableFile and SaveToVariableFile load and save the variables of the
        /// interpreter's variable engine.
        /// </summary>
        void LoadFromVariableFile(string VariableFile);
        void SaveToVariableFile(string Filename);
        void SetStepDelay(int DelayAmount);
        void SetStoppable(bool Stoppable);

        /// <summary>
        /// One of the two ways to supply the serial code, which must happen before functions are
        /// invoked once the task has started.
        /// </summary>
        void GetConstantsFromRegistry();
        /// <summary>
        /// With DeleteAfterUse the settings file is deleted once read.
        /// </summary>
        void ReadSettingsFromFile(string Filename, bool DeleteAfterUse);

        bool DoesVariableExist(string VariableName);

        void ChangeTaskName(string NewTaskName);

        void ChangeParentTaskName(string Value);
        /// <summary>
        /// The text is returned through the ref parameter instead of a return value.
        /// </summary>
        void ErrorTextFromErrorCode(int Code, ref string ErrorText);

        string VariableValueByName(string Name);

        /// <summary>
        /// Returns false when the array cannot be resized.
        /// </summary>
        bool ReDimAutoMateArray(string ArrayName, int NewSize);
        void Shutdown();
        void ChangeEventLogSourceName(string SourceName);
        void SetInitialTriggerVariable(string VariableName, string VariableValue);

        /// <summary>
        /// If the FunctionName is provided, clears all function-specific breakpoints.
        /// If the FunctionName is empty or null, clears all breakpoints in the task (both function specific and the default task breakpoints).
        /// </summary>
        void ClearBreakpoints(string FunctionName);
    }
}
