/*
 * Captures one step error: code and text, task, parent task and function names, step number,
 * resolved and unresolved step text, plus a timestamp, machine name and local IP address. Every
 * constructor runs Reset first, which stamps the current time and host details and blanks the
 * rest, so a fresh instance has code 0. The full constructor then overwrites the error fields but
 * keeps the timestamp and host details set by Reset. CopyFrom copies every field, the timestamp
 * included.
 */
using System;
using AutoMate.Constructs.v11;
using AutoMate.Utilities.v11;

namespace AutoMate.Interpreter.API
{
    public class StepError
    {
        public DateTime TimeStamp { get; private set; }
        public string ParentTaskName { get; private set; }
        public string TaskName { get; private set; }
        public string FunctionName { get; private set; }
        public string AML { get; private set; }
        public int StepNumber { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorText { get; private set; }
        public string MachineName { get; private set; }
        public string IPAddress { get; private set; }
        public string StepText { get; private set; }

        //API BACKWARD COMPATIBILITY
        public string ErrorDesc => ErrorText;
        public int ErrorNumber => ErrorCode;
        /// <summary>
        /// Tagline returns the resolved AML, not the unresolved StepText.
        /// </summary>
        public string Tagline => AML;

        public StepError()
        {
            Reset();
        }

        /// <summary>
        /// this() runs Reset before CopyFrom, and CopyFrom then replaces every value Reset set with
        /// the source's.
        /// </summary>
        public StepError(StepError Source) : this()
        {
            CopyFrom(Source);
        }

        public StepError(string errorText, int errorCode, string parentTaskName, string taskName, string functionName, string unresolvedAML, string resolvedAML, int stepNumber) : this()
        {
            ErrorText = errorText;
            ErrorCode = errorCode;
            ParentTaskName = parentTaskName;
            StepNumber = stepNumber;
            TaskName = taskName;
            FunctionName = functionName;
            // resolvedAML goes to AML and unresolvedAML to StepText, although unresolvedAML comes
            // first in the parameter list.
            AML = resolvedAML;
            StepText = unresolvedAML;
        }

        public void Reset()
        {
            // DateTime.Now is local time, so timestamps follow the machine's time zone.
            this.TimeStamp = DateTime.Now;
            this.ErrorText = string.Empty;
            this.ErrorCode = 0;
            this.ParentTaskName = string.Empty;
            this.MachineName = Environment.MachineName;
            this.StepNumber = 0;
            this.StepText = String.Empty;
            this.TaskName = string.Empty;
            this.FunctionName = string.Empty;
            this.AML = string.Empty;
            this.IPAddress = InfoManager.GetCachedLocalIPAddressString();
        }

        public void CopyFrom(StepError Source)
        {
            TimeStamp = Source.TimeStamp;
            ErrorText = Source.ErrorText;
            ErrorCode = Source.ErrorCode;
            ParentTaskName = Source.ParentTaskName;
            MachineName = Source.MachineName;
            IPAddress = Source.IPAddress;
            StepNumber = Source.StepNumber;
            StepText = Source.StepText;
            TaskName = Source.TaskName;
            FunctionName = Source.FunctionName;
            AML = Source.AML;
        }
    }
}
