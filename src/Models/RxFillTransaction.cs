/*
 * Carries one prescription fill as a serializable data contract, flattened together with its
 * patient, insurance, doctor, drug and pricing details. RxDataRepository also returns its doctor
 * and patient lookups in this shape. Equality is narrowed to the patient id and the allergy text,
 * with a hash code built from the same two fields. As a result, hashed collections and
 * equality-based queries treat fills for the same patient with the same allergies as one item.
 */
using System;
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class RxFillTransaction : IEquatable<RxFillTransaction>
    {
        #region Identical fields

        /// <summary>
        /// Not part of equality, so it does not tell fills apart in hashed collections.
        /// </summary>
        [DataMember]
        public int RxFillId { get; set; }

        [DataMember]
        public int RxNumber { get; set; }

        [DataMember]
        public int PatientId { get; set; }

        [DataMember]
        public Guid PatientGuid { get; set; }

        [DataMember]
        public int DoctorId { get; set; }

        [DataMember]
        public Guid DoctorGuid { get; set; }

        [DataMember]
        public int FormulaId { get; set; }

        [DataMember]
        public string QtyUnits { get; set; }

        [DataMember]
        public DateTime DateWritten { get; set; }

        [DataMember]
        public string Sig { get; set; }

        [DataMember]
        public int Refills { get; set; }

        [DataMember]
        public int RefillsRemaining { get; set; }

        [DataMember]
        public DateTime FillDate { get; set; }

        [DataMember]
        public DateTime? SoldDate { get; set; }

        [DataMember]
        public double QtyDispensed { get; set; }

        [DataMember]
        public int? DaySupply { get; set; }

        [DataMember]
        public string PatientFirstName { get; set; }

        [DataMember]
        public string PatientLastName { get; set; }

        [DataMember]
        public string PetName { get; set; }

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

        /// <summary>
        /// Nullable here, while IntegrationPatient uses a non-nullable DateTime for both birth
        /// dates, so a missing date stays null in this model.
        /// </summary>
        [DataMember]
        public DateTime? BirthDate { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public string PatientPhone1 { get; set; }

        [DataMember]
        public string PatientPhone2 { get; set; }

        [DataMember]
        public string PatientEmail { get; set; }

        [DataMember]
        public DateTime? PetBirthDate { get; set; }

        [DataMember]
        public string PetGender { get; set; }

        [DataMember]
        public string Species { get; set; }

        /// <summary>
        /// Weight is text here, unlike the nullable double on IntegrationPatient, so moving a value
        /// between the two needs parsing or formatting.
        /// </summary>
        [DataMember]
        public string Weight { get; set; }

        [DataMember]
        public string Deceased { get; set; }

        /// <summary>
        /// One of the two fields that equality uses; two fills that differ only here are unequal.
        /// </summary>
        [DataMember]
        public string PatAllergies { get; set; }

        /// <summary>
        /// Insurance1Id is a plain int while Insurance2Id is nullable, so only the second plan can
        /// be marked absent with null.
        /// </summary>
        [DataMember]
        public int Insurance1Id { get; set; }

        [DataMember]
        public string Insurance1 { get; set; }

        [DataMember]
        public string GroupNumber1 { get; set; }

        [DataMember]
        public string CardNumber1 { get; set; }

        [DataMember]
        public int? Insurance2Id { get; set; }

        [DataMember]
        public string Insurance2 { get; set; }

        [DataMember]
        public string GroupNumber2 { get; set; }

        [DataMember]
        public string CardNumber2 { get; set; }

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
        public string DoctorSpecialty { get; set; }

        [DataMember]
        public string StateLicense { get; set; }

        [DataMember]
        public string DrugName { get; set; }

        [DataMember]
        public string DrugStrength { get; set; }

        [DataMember]
        public string DrugForm { get; set; }

        [DataMember]
        public string DrugSpeedCode { get; set; }

        /// <summary>
        /// FormulaUnitAwp is a decimal while the price fields below are nullable doubles, so
        /// arithmetic mixing them needs an explicit conversion.
        /// </summary>
        [DataMember]
        public decimal FormulaUnitAwp { get; set; }

        [DataMember]
        public string FormulaMfg { get; set; }

        [DataMember]
        public double? PatientPrice { get; set; }

        [DataMember]
        public double? PatientCopay { get; set; }

        [DataMember]
        public double? InsurancePay { get; set; }

        [DataMember]
        public double? PharmacyCost { get; set; }

        [DataMember]
        public double? ShippingPrice { get; set; }

        #endregion

        #region Compare for GetChangedId

        /// <summary>
        /// Compares only PatientId and PatAllergies, using ordinal string equality on the allergy
        /// text. Fills with a different RxFillId, drug or doctor still compare equal when both
        /// fields match. For example, two fills for patient 42 with allergies "Penicillin" are
        /// equal, while "penicillin" in lower case makes them differ.
        /// </summary>
        public bool Equals(RxFillTransaction other)
        {
            return PatientId == other.PatientId &&
                    PatAllergies == other.PatAllergies;
        }

        /// <summary>
        /// Hashes only the two fields Equals compares, so equal objects hash alike; null allergies
        /// hash as 0.
        /// </summary>
        public override int GetHashCode()
        {
            // The id is hashed as its decimal text, so 42 is hashed as "42" rather than as the
            // int. That value is then merged with the allergy hash by XOR.
            int xorHash = PatientId.ToString().GetHashCode() ^ (PatAllergies?.GetHashCode() ?? 0);
            return xorHash;
        }

        #endregion
    }
}
