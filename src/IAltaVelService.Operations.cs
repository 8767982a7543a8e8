using System;
using System.Collections.Generic;
using System.ServiceModel;
using AltaVel.Integration.Models;

/*
 * Do not alter the contract if it has been published.
 * It should be backward compatible so the API calls made by clients still work as they did before.
 * Changes can be made by creating a new WCF service and hosting aside the original.
 * Or by creating a REST service.
 */
namespace AltaVel.Integration
{
    /// <summary>
    /// WCF contract that clients bind to; operation names and parameter lists are part of the wire
    /// contract, so renaming or reordering breaks existing clients.
    /// </summary>
    public partial interface IAltaVelService
    {
        [OperationContract]
        string GetPharmacyDatasource();

        /// <summary>
        /// pkRxFillIds is passed as a single string rather than a list, so the set of ids travels
        /// in one field.
        /// </summary>
        [OperationContract]
        List<RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string pkRxFillIds);

        [OperationContract]
        RxFillTransaction GetRxFillTransactionById(int rxFillId);

        [OperationContract]
        List<RxFillTransaction> GetRxRefills(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Takes both an int id and a Guid so one operation can serve repositories keyed by either
        /// type.
        /// </summary>
        [OperationContract]
        RxFillTransaction GetDoctor(int doctorId, Guid doctorGuid);

        /// <summary>
        /// Returns an RxFillTransaction rather than the doctor, so callers read the saved result
        /// from the transaction shape.
        /// </summary>
        [OperationContract]
        RxFillTransaction ProcessDoctor(IntegrationDoctor doctor);

        [OperationContract]
        RxFillTransaction GetPatient(int patientId, Guid patientGuid);

        [OperationContract]
        RxFillTransaction ProcessPatient(IntegrationPatient patient);
        [OperationContract]
        IntegrationDrug GetDrug(int formulaId);

        [OperationContract]
        List<IntegrationFormulaIngredient> GetFormulaIngredients(int formulaId);

        [OperationContract]
        List<IntegrationDoctor> GetVets();

        [OperationContract]
        List<IntegrationDoctor> GetPracticeVets(string practiceDoctorIds);

        [OperationContract]
        List<IntegrationDoctor> GetVetsWithNoSpecialty();

        [OperationContract]
        int SetVeterinarians();

        [OperationContract]
        List<IntegrationPatient> GetHumanVetPatients();

        /// <summary>
        /// Maps person identifiers between systems; only the PioneeRx repository declares a
        /// matching method.
        /// </summary>
        [OperationContract]
        void SetPersonExternalId(List<PersonIdTranslation> lst);
    }
}
