namespace AutoMate.Constructs.v11.Json
{
    /// <summary>
    /// A JSON object held by the running engine, handed out by IAutoMateRuntimeProperties.GetJsonObject.
    /// The engine implements it; this library calls none of its members.
    /// </summary>
    public interface IJsonClient
    {
    }
}
