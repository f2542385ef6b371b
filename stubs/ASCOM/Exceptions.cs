// Stand-in for the ASCOM Platform's exceptions: only the constructors the project calls.
using System;

namespace ASCOM
{
    /// <summary>
    /// Unlike ASCOM's, these derive straight from Exception and carry no error number.
    /// </summary>
    public class NotConnectedException : Exception
    {
        public NotConnectedException(string message) : base(message) { }
    }

    public class InvalidValueException : Exception
    {
        public InvalidValueException(string message) : base(message) { }

        public InvalidValueException(string propertyOrMethod, string value, string range)
            : base($"{propertyOrMethod}: {value} is an invalid value. Valid values: {range}") { }
    }

    public class ActionNotImplementedException : Exception
    {
        public ActionNotImplementedException(string action) : base($"Action {action} is not implemented by this driver") { }
    }

    public class MethodNotImplementedException : Exception
    {
        public MethodNotImplementedException(string method) : base($"Method {method} is not implemented by this driver") { }
    }
}
