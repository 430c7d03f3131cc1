/*
 * Keeps one StepError that UpdateStepError overwrites in place and hands out copies through
 * LastStepError, which is null while the stored code is 0. TaskRuntimeErrorStack starts null until
 * assigned.
 */
namespace AutoMate.Interpreter.API
{
    public class StepErrorData
    {
        public readonly StepError _InternalLastStepError;
        public StepError LastStepError => _InternalLastStepError.ErrorCode == 0 ? null : new StepError(_InternalLastStepError); 

        public RuntimeErrorStack TaskRuntimeErrorStack { get; set; }

        public StepErrorData()
        {
            _InternalLastStepError = new StepError();
            TaskRuntimeErrorStack = null;
        }

        public void UpdateStepError(StepError Source)
        {
            _InternalLastStepError.CopyFrom(Source);
        }
    }
}
