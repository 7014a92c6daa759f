/*
 * Exception that carries an ErrorCodes value beside its message; constructors given no code
 * default it to ErrorCodes.Custom, so every constructor sets it.
 */
using DORRERIA.Model;
using System;

namespace DORRERIA.DataAccess
{
    public class CustomException : Exception
    {
        public ErrorCodes errorCode;
        public CustomException()
        {
            errorCode = ErrorCodes.Custom;
        }
        public CustomException(string message) : base(message)
        {
            errorCode = ErrorCodes.Custom;
        }
        /// <summary>
        /// Leaves Message as the base default.
        /// </summary>
        public CustomException(ErrorCodes errorCode)
        {
            this.errorCode = errorCode;
        }
        public CustomException(string message, ErrorCodes errorCode):base(message)
        {
            this.errorCode = errorCode;
        }
    }
}
