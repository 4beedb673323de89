/*
 * Describes a module offered for purchase. Its serialized fields are kept separate from display
 * helpers, which the data contract serializer skips because they lack DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace Common.DTO
{
    [Serializable]
    [DataContract]
    public class ModuleToBuy
    {

        [DataMember]
        public Guid Id { get; set; }


        [DataMember]
        public string Name { get; set; }


        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public double Price { get; set; }

        [DataMember]
        public string Link { get; set; }

        /// <summary>
        /// Only a null Link counts as missing; an empty string still reports true.
        /// </summary>
        public bool HasLink
        {
            get
            {
                return Link != null;
            }
        }


        /// <summary>
        /// The "N" format uses the current culture with two decimals, e.g. 1234.5 gives "$1,234.50"
        /// under en-US.
        /// </summary>
        public string PriceText
        {
            get { return "$" + Price.ToString("N"); }
        }

        public string IndexText
        {
            // Index is set locally and not serialized; e.g. 3 gives "3.".
            get { return Index + "."; }
        }


        public int Index { get; set; }

        [DataMember]
        public bool IsNew { get; set; }
    }
}
