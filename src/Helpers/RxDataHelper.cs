/*
 * Maps rows from three stored-procedure result sets into the shared RxFillTransaction model,
 * filling missing ids with 0, supplying default dates and setting DOCTOR_SPECIALTY in the
 * transaction and doctor mappings. The pet name and species are both parsed from a first-name
 * field of the form "Name (Species)" by the two parsing helpers. Each mapper enumerates its result
 * set once through ToList. The doctor and patient mappers keep only the first row, or return null
 * when the set is empty.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AltaVel.Integration.Models;

namespace AltaVel.Integration.Helpers
{
    public static class RxDataHelper
    {
        /// <summary>
        /// Written as DoctorSpecialty in every row built by the transaction and doctor mappers.
        /// </summary>
        public const string DOCTOR_SPECIALTY = "VETERINARIAN";

        #region Mapping PhRexSQLService SP RXDataDatabase Results to AltaVel RxFillTransaction

        /// <summary>
        /// Missing ids and counts become 0. DateWritten falls back to the fill date, then the sold
        /// date, then now, so it is never null. A null QtyDispensed becomes 0.
        /// </summary>
        public static List<RxFillTransaction> ToRxFillTransaction(this System.Data.Linq.ISingleResult<getRxTransactionsResult> result)
        {
            List<RxFillTransaction> myList = result.Select(r => new RxFillTransaction
            {
                RxFillId = r.RxFillId.GetValueOrDefault(),
                RxNumber = r.RxNumber.GetValueOrDefault(),
                PatientId = r.PatientId.GetValueOrDefault(),
                DoctorId = r.DoctorId.GetValueOrDefault(),
                FormulaId = r.FormulaId.GetValueOrDefault(),
                DateWritten = r.DateWritten ?? r.FillDate ?? r.SoldDate ?? DateTime.Now,
                Sig = r.Sig,
                QtyUnits = r.QtyUnits,
                Refills = r.Refills.GetValueOrDefault(),
                RefillsRemaining = r.RefillsRemaining.GetValueOrDefault(),
                FillDate = r.FillDate ?? r.SoldDate ?? DateTime.Now,
                SoldDate = r.SoldDate,
                QtyDispensed = r.QtyDispensed.GetValueOrDefault(),
                DaySupply = r.DaysSupply,
                PatientFirstName = r.PatientFirstName,
                PatientLastName = r.PatientLastName,
                PetName = GetRxDataSqlPetName(r.PatientFirstName),
                PatientAddress1 = r.PatientAddress1,
                PatientAddress2 = r.PatientAddress2,
                PatientCity = r.PatientCity,
                PatientState = r.PatientState,
                PatientZip = r.PatientZip,
                BirthDate = r.PatientBirthDate,
                Gender = r.PatientGender,
                PatientPhone1 = r.PatientPhone,
                PatientPhone2 = r.PatientCell,
                PatientEmail = r.PatientEmail,
                PetBirthDate = r.PetBirthDate,
                PetGender = r.PetGender,
                Species = GetRxDataSqlSpecies(r.PatientFirstName),
                Weight = r.PetWeight.ToString(),
                Deceased = r.PetDeceased,
                PatAllergies = r.PetAllergies,
                DoctorFirstName = r.DoctorFirstName,
                DoctorLastName = r.DoctorLastName,
                DoctorAddress1 = r.DoctorAddress1,
                DoctorAddress2 = r.DoctorAddress2,
                DoctorCity = r.DoctorCity,
                DoctorState = r.DoctorState,
                DoctorZip = r.DoctorZip,
                DoctorPhone = r.DoctorPhone,
                Fax = r.DoctorFax,
                DoctorEmail = r.DoctorEmail,
                DoctorDea = r.DoctorDea,
                DoctorNpi = r.DoctorNpi,
                DoctorSpecialty = DOCTOR_SPECIALTY,
                DrugName = r.DrugName,
                DrugStrength = r.DrugStrength,
                DrugForm = r.DrugForm,
                FormulaMfg = r.FormulaMfg,
                PatientPrice = r.PatientPrice != 0 ? r.PatientPrice : null,
                PharmacyCost = r.PharmacyCost != 0 ? r.PharmacyCost : null
            }).ToList();
            return myList;
        }

        /// <summary>
        /// Builds a transaction that carries only doctor fields. Every other id is 0 and both dates
        /// are set to the current time, so the required fields still have values.
        /// </summary>
        public static RxFillTransaction ToDoctorModel(this System.Data.Linq.ISingleResult<getDoctorResult> result)
        {
            List<RxFillTransaction> myList = result.Select(r => new RxFillTransaction
            {
                RxFillId = 0,
                RxNumber = 0,
                PatientId = 0,
                DoctorId = r.MDID,
                FormulaId = 0,
                DateWritten = DateTime.Now,
                FillDate = DateTime.Now,
                DoctorFirstName = r.FirstName,
                DoctorLastName = r.LastName,
                DoctorAddress1 = r.AddressLine1,
                DoctorAddress2 = r.AddressLine2,
                DoctorCity = r.City,
                DoctorState = r.State,
                DoctorZip = r.Zip,
                DoctorPhone = r.Telephone,
                Fax = r.FaxNumber,
                DoctorEmail = r.EMail,
                DoctorDea = r.DEA,
                DoctorSpecialty = DOCTOR_SPECIALTY
            }).ToList();
            // Any rows after the first are ignored, and an empty result gives null.
            return myList.FirstOrDefault();
        }

        /// <summary>
        /// Builds a transaction that carries only patient and pet fields. The single birth date and
        /// gender columns fill both the patient and the pet properties.
        /// </summary>
        public static RxFillTransaction ToPatientModel(this System.Data.Linq.ISingleResult<getPatientResult> result)
        {
            List<RxFillTransaction> myList = result.Select(r => new RxFillTransaction
            {
                RxFillId = 0,
                RxNumber = 0,
                PatientId = r.PatientID,
                DoctorId = 0,
                FormulaId = 0,
                DateWritten = DateTime.Now,
                FillDate = DateTime.Now,
                PatientFirstName = r.FirstName,
                PatientLastName = r.LastName,
                PetName = GetRxDataSqlPetName(r.FirstName),
                PatientAddress1 = r.AddressLine1,
                PatientAddress2 = r.AddressLine2,
                PatientCity = r.City,
                PatientState = r.State,
                PatientZip = r.ZipCode,
                BirthDate = r.Birthdate,
                Gender = r.Gender,
                PatientPhone1 = r.Telephone,
                PatientPhone2 = r.PatientCell,
                PatientEmail = r.EMail,
                PetBirthDate = r.Birthdate,
                PetGender = r.Gender,
                Species = GetRxDataSqlSpecies(r.FirstName),
                Weight = r.PetWeight.ToString(),
                Deceased = r.Deleted == true ? "T" : "F",
                PatAllergies = r.Allergies
            }).ToList();
            return myList.FirstOrDefault();
        }

        /// <summary>
        /// Trims the input and returns the trimmed text before the first '('. For example, "Rex
        /// (Canine)" gives "Rex", and text with no parenthesis is returned whole after trimming.
        /// </summary>
        public static string GetRxDataSqlPetName(string value)
        {
            value = value.Trim();
            string returnValue = value;
            int firstParIndex = value.IndexOf('(');
            if (firstParIndex > -1)
            {
                returnValue = value.Substring(0, firstParIndex).Trim();
            }
            return returnValue;
        }

        public static string GetRxDataSqlSpecies(string value)
        {
            value = value.Trim();
            string returnValue = "UNKNOWN";
            // When there is no '(', the index is -1, so the search for ')' below starts at 0. The
            // later check still rejects that case.
            int firstParIndex = value.IndexOf('(');
            // The closing index is the first ')' after '('. For example, "Rex (Canine)" gives
            // "Canine", and text without both parentheses gives "UNKNOWN".
            int lastParIndex = value.IndexOf(')', firstParIndex + 1);
            if (firstParIndex > -1 && lastParIndex > -1)
            {
                // The text between the parentheses is not trimmed, so "Rex ( Canine )" gives "
                // Canine ".
                returnValue = value.Substring(firstParIndex + 1, lastParIndex - firstParIndex - 1);
            }
            return returnValue;
        }

        #endregion
    }
}
