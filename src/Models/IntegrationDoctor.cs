/*
 * Carries one doctor's identity, contact, licensing and practice details across the WCF boundary:
 * ProcessDoctor receives it for saving, and the veterinarian queries return lists of it.
 */
using System;
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class IntegrationDoctor
    {
        /// <summary>
        /// Every property carries DataMember because DataContractSerializer skips unmarked
        /// properties on a DataContract type. Adding a property without this attribute leaves it
        /// out of the wire format.
        /// </summary>
        [DataMember]
        public int DoctorId { get; set; }
        /// <summary>
        /// Both an integer id and a Guid are carried, matching the two key kinds GetDoctor accepts.
        /// </summary>
        [DataMember]
        public Guid DoctorGuid { get; set; }
        [DataMember]
        public string DoctorFirstName { get; set; }
        [DataMember]
        public string DoctorMiddleName { get; set; }
        [DataMember]
        public string DoctorLastName { get; set; }
        [DataMember]
        public string DoctorSuffix { get; set; }
        [DataMember]
        public string DoctorTitle { get; set; }
        [DataMember]
        public string DoctorAddress1 { get; set; }
        [DataMember]
        public string DoctorAddress2 { get; set; }
        [DataMember]
        public string DoctorCity { get; set; }
        [DataMember]
        public string DoctorState { get; set; }
        [DataMember]
        public string DoctorZip { get; set; }
        [DataMember]
        public string DoctorPhone { get; set; }
        [DataMember]
        public string DoctorPhone2 { get; set; }
        [DataMember]
        public string CellPhone { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public string DoctorEmail { get; set; }
        [DataMember]
        public string DoctorDea { get; set; }
        [DataMember]
        public string DoctorNpi { get; set; }
        [DataMember]
        public string StateLicense { get; set; }
        [DataMember]
        public string DoctorSpecialty { get; set; }
        [DataMember]
        public string PracticeName { get; set; }
    }
}
