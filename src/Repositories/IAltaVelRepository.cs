/*
 * Declares the repository contracts for three pharmacy data sources that share one base of
 * fill-transaction reads and doctor and patient saves. Each source then adds its own doctor and
 * patient lookups, keyed by Guid or by int id, and one adds drug, formula and veterinarian
 * queries.
 */
using System;
using System.Collections.Generic;
using AltaVel.Integration.Models;

namespace AltaVel.Integration.Repositories
{
    public interface IIntegrationBase
    {
        /// <summary>
        /// The id filter is a string and defaults to "0" when the caller omits it.
        /// </summary>
        List<RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string pkRxFillIds = "0");
        RxFillTransaction GetRxFillTransactionById(int rxFillId);
        RxFillTransaction SaveDoctor(IntegrationDoctor doctor);
        RxFillTransaction SavePatient(IntegrationPatient patient);
    }
    /// <summary>
    /// Looks doctors and patients up by Guid, and is the only contract here that writes person
    /// external ids.
    /// </summary>
    public interface IPioneeRxRepository : IIntegrationBase
    {
        RxFillTransaction GetDoctor(Guid doctorGuid);
        RxFillTransaction GetPatient(Guid patientGuid);
        void SetPersonExternalId(List<PersonIdTranslation> lst);
    }
    public interface IRxDataRepository : IIntegrationBase
    {
        RxFillTransaction GetDoctor(int doctorId);
        RxFillTransaction GetPatient(int patientId);
    }
    /// <summary>
    /// The widest contract: only it offers refills, drug and formula lookups and the veterinarian
    /// queries.
    /// </summary>
    public interface IPkCompounderRepository : IIntegrationBase
    {
        List<RxFillTransaction> GetRxRefills(DateTime startDate, DateTime endDate);
        RxFillTransaction GetDoctor(int doctorId);
        RxFillTransaction GetPatient(int patientId);
        IntegrationDrug GetDrug(int formulaId);
        List<IntegrationFormulaIngredient> GetFormulaIngredients(int formulaId);
        List<IntegrationDoctor> GetVets();
        List<IntegrationDoctor> GetPracticeVets(string practiceDoctorIds);
        List<IntegrationDoctor> GetVetsWithNoSpecialty();
        /// <summary>
        /// Returns the number of doctors marked as veterinarians.
        /// </summary>
        int SetVeterinarians();
        List<IntegrationPatient> GetHumanVetPatients();
    }
}
