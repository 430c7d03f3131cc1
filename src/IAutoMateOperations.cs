/*
 * Declares operations for evaluating expressions, reading variable values and error texts, and
 * checking whether a variable or an action is defined.
 */
namespace AutoMate.Interpreter.API
{
    public interface IAutoMateOperations
    {
        object EvaluateAsObject(string ToEvaluate);
        string GetErrorTextFromErrorCode(int ErrorCode);
        string GetVarValueByVarName(string VarName);
        string EvaluateAutoMateExpression(string VarName);
        bool IsDefined(string VariableName);

        bool IsActionSupported(string ActionName);
    }
}
