using System;

namespace pumaSistem
{
    /// <summary>
    /// Outcome of a database call: whether it succeeded, its message, and the exception when it
    /// failed. The properties are set only by the constructor.
    /// </summary>
    public class ResultInfo
    {
        public bool Success { get; }
        public string Message { get; }
        public Exception Error { get; }
        public ResultInfo(bool success, string message, Exception error)
        {
            this.Success = success;
            this.Message = message;
            this.Error = error;
        }
    }
}
