/*
 * Holds a support message with its sender, category and the names of zipped files attached to it.
 * It is marked Serializable only, not as a data contract.
 */
using System;
using System.Collections.Generic;

namespace Common.DTO
{
    [Serializable]
    public class NewSupportMessageDTO
    {
        public NewSupportMessageDTO()
        {
            // The file-name list starts empty so callers can add to it without a null check.
            ZippedfileNames = new List<string>();
        }

        public string Email { get; set; }

        public string Message { get; set; }

        public List<string> ZippedfileNames { get; set; }

        public string Category { get; set; }
    }
}
