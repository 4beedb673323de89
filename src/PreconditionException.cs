/*
 * Exception for a broken precondition. It mirrors PostconditionException, and its constructors
 * pass the message and inner exception to DesignByContractException.
 */
using System;

namespace Common.DTO
{
    public class PreconditionException : DesignByContractException
    {
        public PreconditionException()
        {
        }

        public PreconditionException(string message) : base(message)
        {
        }

        public PreconditionException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
