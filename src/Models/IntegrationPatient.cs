/*
 * Holds a patient record for serialization, plus read-only properties derived from it. A record
 * stands for a pet when PetName is non-empty, and then the derived first name, gender and birth
 * date switch from the owner's fields to the pet's. The derived properties carry no DataMember
 * attribute, so they are computed on read and are not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class IntegrationPatient
    {
        #region Database Fields

            [DataMember]
            public int PatientId { get; set; }

            [DataMember]
            public Guid PatientGuid { get; set; }

            [DataMember]
            public string PatientFirstName { get; set; }

            [DataMember]
            public string PetName { get; set; }

            [DataMember]
            public string PatientLastName { get; set; }

            [DataMember]
            public string PatientAddress1 { get; set; }

            [DataMember]
            public string PatientAddress2 { get; set; }

            [DataMember]
            public string PatientCity { get; set; }

            [DataMember]
            public string PatientState { get; set; }

            [DataMember]
            public string PatientZip { get; set; }

            [DataMember]
            public DateTime PatientBirthDate { get; set; }

            [DataMember]
            public DateTime PetBirthDate { get; set; }

            [DataMember]
            public string PatientGender { get; set; }

            [DataMember]
            public string PetGender { get; set; }

            [DataMember]
            public string PatientPhone1 { get; set; }

            [DataMember]
            public string PatientPhone2 { get; set; }

            [DataMember]
            public string PatientEmail { get; set; }

            [DataMember]
            public string PatientSpecies { get; set; }

            /// <summary>
            /// Nullable, so an unknown weight stays null; SavePatient keeps that null when it
            /// scales the weight.
            /// </summary>
            [DataMember]
            public double? Weight { get; set; }

            [DataMember]
            public string Deceased { get; set; }

        #endregion

        #region Other fields

            public string PatientFullFirstName
            {
                get
                {
                    // With PetName "Rex", the first name "Jane" becomes Jane "Rex", with the pet
                    // name in double quotes; a null or empty PetName leaves only the first name.
                    return PatientFirstName + (string.IsNullOrEmpty(PetName) ? string.Empty : " \"" + PetName + "\"");
                }
            }

            public string Gender
            {
                get
                {
                    // Gives the owner's gender when there is no pet name. With a pet name it gives
                    // PetGender, falling back to "A" when PetGender is null or empty.
                    return (string.IsNullOrEmpty(PetName) ? PatientGender : (string.IsNullOrEmpty(PetGender)) ? "A" : PetGender);
                }
            }

            /// <summary>
            /// Use the client birthday if the pet name is null or empty.
            /// </summary>
            public DateTime BirthDate
            {
                get
                {
                    return (string.IsNullOrEmpty(PetName) ? PatientBirthDate : PetBirthDate);
                }
            }

            public string PioneerRxPetSpecies
            {
                get
                {
                    // Wraps the species in parentheses, so Canine gives (Canine); a null species
                    // gives ().
                    return "(" + PatientSpecies + ")";
                }
            }

        #endregion
    }
}
