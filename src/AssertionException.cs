/*
 * Declares the exception for a failed assertion in design-by-contract checks. Each of its three
 * constructors passes its arguments unchanged to DesignByContractException, and from there to
 * ApplicationException.
 */
namespace Common.DTO
{
    using System;

    /// <summary>
    /// These constructors are public, so code can throw this type directly. The base class's
    /// constructors are all protected and cannot be called from outside a subclass.
    /// </summary>
    public class AssertionException : DesignByContractException
    {
        /// <summary>
        /// Initializes a new instance of the AssertionException class.
        /// </summary>
        public AssertionException() : base() 
        { 
        } 
 
        /// <summary> 
        /// Initializes a new instance of the AssertionException class with a 
        /// specified message.  
        /// </summary> 
        /// <param name="message">Message.</param> 
        public AssertionException(string message) : base(message) 
        { 
        } 
 
        /// <summary> 
        /// Initializes a new instance of the AssertionException class with a 
        /// specified message and an inner exception. 
        /// </summary> 
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public AssertionException(string message, Exception inner) : base(message, inner) 
        { 
        }
    }
}
