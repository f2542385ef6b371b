using System;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Marks a driver class that the local server serves, with the name it is registered under.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServedClassNameAttribute : Attribute
    {
        public ServedClassNameAttribute(string servedClassName)
        {
            DisplayName = servedClassName;
        }

        public string DisplayName { get; }
    }
}
