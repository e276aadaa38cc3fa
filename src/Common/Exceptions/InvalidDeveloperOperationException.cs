using System;

namespace GALBEVIA.Integrations.BaseLinker.Common.Exceptions
{
    /// <summary>
    /// A call made in a way the code does not allow.
    /// </summary>
    public class InvalidDeveloperOperationException : Exception
    {
        public InvalidDeveloperOperationException(string message) : base(message) { }
    }
}
