/*
 * One entry for SetPersonExternalId, holding a PioneerRx person's Guid, the integer external id to
 * record for it, and whether that person is a patient or a doctor.
 */
using System;
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class PersonIdTranslation
    {
        [DataMember]
        public Guid PersonGuid { get; set; }
        [DataMember]
        public int ExternalId { get; set; }
        [DataMember]
        public PioneerRxPersonType PersonType { get; set; }

        /// <summary>
        /// Numbering starts at 1, so an unset value of 0 matches no member.
        /// </summary>
        public enum PioneerRxPersonType
        {
            [System.ComponentModel.Description("Patient")]
            Patient = 1,

            [System.ComponentModel.Description("Doctor")]
            Doctor = 2,
        }
    }
}
