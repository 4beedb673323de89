using System;

namespace Common.DTO
{
    /// <summary>
    /// Description of Design by Contract Violation.
    /// </summary> 
    public class DesignByContractException : ApplicationException 
    {        
        /// <summary>
        /// Initializes a new instance of the DesignByContractException class.
        /// </summary>
        protected DesignByContractException() : base() { }

        /// <summary> 
        /// Initializes a new instance of the DesignByContractException class with a 
        /// specified message. 
        /// </summary> 
        /// <param name="message">Message.</param> 
        protected DesignByContractException(string message) : base(message) { } 
 
        /// <summary> 
        /// Initializes a new instance of the DesignByContractException class with a 
        /// specified message and an inner exception. 
        /// </summary> 
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        protected DesignByContractException(string message, Exception inner) : base(message, inner) { } 
    }
}
