/*
 * Names a client module by Guid and name for data contract transfer. The static fields give fixed
 * identifiers that other code can compare a module's Id against.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable, DataContract]
    public class Module
    {

        /// <summary>
        /// Public static and not readonly, so any code can reassign these identifiers at run time.
        /// </summary>
        public static Guid unlimitedModuleId = new Guid("62C9914B-12D5-4FFA-AAAE-0AA050D8072C");
        public static Guid multiple2AccountsModuleId = new Guid("4BACF4B5-630E-4093-B578-95284F22EF89");
        public static Guid multiple8AccountsModuleId = new Guid("2201C626-2F3A-4A6E-BE07-C11E1EB25EF1");
        public static Guid multiple15AccountsModuleId = new Guid("CDEBBD8B-49AC-43C1-98E3-442472D9CA2C");
        [DataMember]
        public Guid Id { get; set; }


        [DataMember]
        public string Name { get; set; }
    }
}
