/*
 * Plain holder pairing a Guid identifier with a name.
 */
using System;
namespace Common.DTO
{
    public class Module
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
