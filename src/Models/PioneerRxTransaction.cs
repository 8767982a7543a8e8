/*
 * Holds one flat prescription-fill record with patient, pet, prescriber, drug and pricing fields
 * side by side. It carries no DataContract attributes. Every value-type property is nullable, so a
 * field with no value stays null instead of taking a default such as zero or DateTime.MinValue.
 */
using System;

namespace AltaVel.Integration.Models
{
    public class PioneerRxTransaction
    {
        public int? RxFillId { get; set; }
        public int? RxNumber { get; set; }
        /// <summary>
        /// Patient and doctor are each identified both by a Guid and by an integer external id, the
        /// same pairing that PersonIdTranslation records.
        /// </summary>
        public Guid? PatientId { get; set; }
        public int? PatientExternalId { get; set; }
        public Guid? DoctorId { get; set; }
        public int? DoctorExternalId { get; set; }
        public int? FormulaId { get; set; }
        public DateTime? DateWritten { get; set; }
        public string Sig { get; set; }
        public string QtyUnits { get; set; }
        /// <summary>
        /// Refills and RefillsRemaining are independent fields; nothing here keeps RefillsRemaining
        /// at or below Refills.
        /// </summary>
        public int? Refills { get; set; }
        public int? RefillsRemaining { get; set; }
        public DateTime? FillDate { get; set; }
        public DateTime? SoldDate { get; set; }
        /// <summary>
        /// Quantities and money use decimal, which avoids binary rounding in arithmetic, whereas
        /// PetWeight is a double.
        /// </summary>
        public decimal? QtyDispensed { get; set; }
        public int? DaysSupply { get; set; }
        public string PatientAlternateID { get; set; }
        public int? PatientAlternateIDTypeID { get; set; }
        public string PatientDriversLicenseNumber { get; set; }
        public string PatientDriversLicenseStateCode { get; set; }
        public DateTime? PatientDriversLicenseExpirationDate { get; set; }
        public DateTime? PatientIdentificationExpirationDate { get; set; }
        public int? PatientLanguageTypeID { get; set; }
        /// <summary>
        /// The names fix the units, whole inches for height and ounces for weight; both are int, so
        /// a fraction of an inch or ounce cannot be held.
        /// </summary>
        public int? PatientHeightInches { get; set; }
        public int? PatientWeightOz { get; set; }
        public int? PatientEzOpen { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public string PatientAddress { get; set; }
        public string PatientCity { get; set; }
        public string PatientState { get; set; }
        public string PatientZip { get; set; }
        public DateTime? PatientBirthDate { get; set; }
        public string PatientGender { get; set; }
        public string PatientPhone { get; set; }
        public string PatientEmail { get; set; }
        public string PetName { get; set; }
        public DateTime? PetBirthDate { get; set; }
        public string PetGender { get; set; }
        public string PetSpecies { get; set; }
        public double? PetWeight { get; set; }
        /// <summary>
        /// A string rather than a bool, so which values count as deceased is set by whatever fills
        /// this record.
        /// </summary>
        public string PetDeceased { get; set; }
        public string PetAllergies { get; set; }
        public string DoctorAlternateID { get; set; }
        public Guid? DoctorMarketerID { get; set; }
        public Guid? PrescriberTypeID { get; set; }
        public string DoctorUpin { get; set; }
        public string DoctorGroupCode { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorMiddleName { get; set; }
        public string DoctorLastName { get; set; }
        public string DoctorSuffix { get; set; }
        public string DoctorAddress { get; set; }
        public string DoctorCity { get; set; }
        public string DoctorState { get; set; }
        public string DoctorZip { get; set; }
        public string DoctorPhone { get; set; }
        public string DoctorPhone2 { get; set; }
        public string DoctorFax { get; set; }
        public string DoctorEmail { get; set; }
        public string DoctorDea { get; set; }
        public string DoctorNpi { get; set; }
        public string StateLicense { get; set; }
        public string DrugName { get; set; }
        public string DrugStrength { get; set; }
        public string DrugForm { get; set; }
        public decimal? FormulaUnitAwp { get; set; }
        public string FormulaMfg { get; set; }
        public decimal? PatientPrice { get; set; }
        public decimal? PharmacyCost { get; set; }
    }
}
