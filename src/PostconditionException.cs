/*
 * Exception for a broken postcondition, with constructors that pass the message and inner
 * exception to DesignByContractException.
 */
using System;

namespace Common.DTO
{
    public class PostconditionException : DesignByContractException
    {
        public PostconditionException()
        {
        }

        public PostconditionException(string message) : base(message)
        {
        }

        public PostconditionException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
