using System;
using AutoMate.Interpreter.API;

namespace AutoMate.Interpreter.API.Example
{
    /// <summary>
    /// Does the engine's part once: a task calls a subtask, a step of the subtask fails, and the
    /// error stack and the last step error are printed.
    /// </summary>
    class Program
    {
        static void Main()
        {
            RuntimeStack Stack = new RuntimeStack();
            Stack.Items.Push(new RuntimeStackItem("Main", new Uri("file:///tasks/Main.aml"), "", 1));
            Stack.UpdateTopmostStepNumber(2);
            Stack.UpdateTopmostStepNumber(3); // step 3 of Main calls the subtask
            Stack.Items.Push(new RuntimeStackItem("CopyReports", new Uri("file:///tasks/CopyReports.aml"), "CopyAll", 1));
            Stack.UpdateTopmostStepNumber(2); // step 2 of the subtask fails

            StepError Error = new StepError("The folder was not found.", 1106, "Main", "CopyReports", "CopyAll",
                "Copy %SourceFolder% to %TargetFolder%", "Copy /reports/daily to /archive/daily", 2);
            StepErrorData ErrorData = new StepErrorData();
            ErrorData.UpdateStepError(Error);
            ErrorData.TaskRuntimeErrorStack = new RuntimeErrorStack(Error.ErrorText, Error.ErrorCode, Stack.FlattenedCopy());

            Console.WriteLine(ErrorData.TaskRuntimeErrorStack.ToXml());

            StepError Last = ErrorData.LastStepError;
            Console.WriteLine("Time:       " + Last.TimeStamp);
            Console.WriteLine("Machine:    " + Last.MachineName);
            Console.WriteLine("IP address: " + Last.IPAddress);
            Console.WriteLine("Task:       " + Last.TaskName + " (called by " + Last.ParentTaskName + ")");
            Console.WriteLine("Function:   " + Last.FunctionName);
            Console.WriteLine("Step:       " + Last.StepNumber + ": " + Last.AML);
            Console.WriteLine("Error:      " + Last.ErrorCode + " " + Last.ErrorText);
        }
    }
}
