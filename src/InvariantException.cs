/*
 * Declares the exception for a broken invariant in design-by-contract checks, passing each
 * constructor's arguments unchanged to DesignByContractException.
 */
namespace Common.DTO
{
    using System;

    /// <summary>
    /// Public constructors let code throw this type, which the protected base constructors prevent
    /// for the base itself. A catch on DesignByContractException or ApplicationException also
    /// catches it.
    /// </summary>
    public class InvariantException : DesignByContractException
    {
        /// <summary>
        /// Initializes a new instance of the InvariantException class.
        /// </summary>
        public InvariantException() : base() 
        { 
        } 
 
        /// <summary> 
        /// Initializes a new instance of the InvariantException class with a 
        /// specified message.  
        /// </summary> 
        /// <param name="message">Message.</param> 
        public InvariantException(string message) : base(message) 
        { 
        } 
 
        /// <summary> 
        /// Initializes a new instance of the InvariantException class with a 
        /// specified message and an inner exception. 
        /// </summary> 
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public InvariantException(string message, Exception inner) : base(message, inner) 
        { 
        }
    }
}
