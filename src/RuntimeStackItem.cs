/*
 * Records a task name, task file URI, function name and step number for one entry of the runtime
 * stack. From outside the class hierarchy only the step number can change after construction,
 * through UpdateStepNumber. The copy constructor copies all four values, so copy and source share
 * the same Uri and string references but have separate step numbers.
 */
using System;

namespace AutoMate.Interpreter.API
{
    public class RuntimeStackItem
    {
        public int StepNumber { get; protected set; }
        public string TaskName { get; protected set; }
        public Uri TaskFile { get; protected set; }
        public string TaskFunctionName { get; protected set; }

        public RuntimeStackItem(string theTaskName, Uri theTaskFile, string theFunctionName, int theStepNumber)
        {
            StepNumber = theStepNumber;
            TaskName = theTaskName;
            TaskFile = theTaskFile;
            TaskFunctionName = theFunctionName;
        }

        public RuntimeStackItem(RuntimeStackItem Source)
        {
            CopyFrom(Source);
        }

        void CopyFrom(RuntimeStackItem Source)
        {
            StepNumber = Source.StepNumber;
            TaskName = Source.TaskName;
            TaskFile = Source.TaskFile;
            TaskFunctionName = Source.TaskFunctionName;
        }

        /// <summary>
        /// RuntimeStack calls this on its topmost item to move that entry to a new step.
        /// </summary>
        public void UpdateStepNumber(int newStepNumber)
        {
            StepNumber = newStepNumber;
        }
    }
}
