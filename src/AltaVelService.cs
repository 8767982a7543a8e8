/*
 * Exposes a WCF service whose operations forward each request to a pharmacy data repository and
 * return its result unchanged. The operations shared across sources choose a repository from the
 * integer PharmacyDataSource setting, cast to PharmacyDataSourceType, where PK, PioneerRx and
 * RXData each map to their own repository class. The remaining operations are fixed to one source
 * whatever the setting says: refills, drugs, formula ingredients and veterinarian queries go to
 * PkCompounderRepository, and person external ids go to PioneeRxRepository. Exceptions raised
 * inside an operation's try block are rethrown as a FaultException that carries only the original
 * message text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using AltaVel.Integration.Helpers;
using AltaVel.Integration.Models;
using AltaVel.Integration.Repositories;
using static AltaVel.Integration.Helpers.Extensions;

namespace AltaVel.Integration
{
    /// <summary>
    /// Holds no state besides the data-source setting, so each repository-backed call builds a
    /// fresh repository, uses it once and drops it.
    /// </summary>
    public class AltaVelService : IAltaVelService
    {
        /// <summary>
        /// Read once when the service object is constructed, and every switch below dispatches on
        /// it. An int-to-enum cast does not validate, so an integer with no named member still
        /// yields a value, which then matches none of the three cases.
        /// </summary>
        PharmacyDataSourceType PharmacyDataSource { get; } = (PharmacyDataSourceType)Properties.Settings.Default.PharmacyDataSource;

        public string GetPharmacyDatasource()
        {
            // Returns the enum member name, or the bare number when the configured integer has no
            // named member.
            return PharmacyDataSource.ToString();
        }

        /// <summary>
        /// Passes the date range and pkRxFillIds through untouched; the default "0" is simply
        /// forwarded, and what it selects is decided by the repository.
        /// </summary>
        public List<RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string pkRxFillIds = "0")
        {
            // Replaced by the repository result on success; the exception path rethrows, so this
            // empty list is never what the caller receives.
            var rxFillTransactions = new List<RxFillTransaction>();
            IIntegrationBase repository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        repository = new PkCompounderRepository();
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        repository = new PioneeRxRepository();
                        break;
                    case PharmacyDataSourceType.RXData:
                        repository = new RxDataRepository();
                        break;
                }
                // If the setting matched no case, repository is still null here, the call throws
                // NullReferenceException, and the catch turns it into a FaultException.
                rxFillTransactions = repository.GetRxFillTransactions(startDate, endDate, pkRxFillIds);
                return rxFillTransactions;
            }
            catch (Exception ex)
            {
                // Only the message text crosses the service boundary; the original exception type,
                // stack trace and inner exception are not attached to the fault.
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same dispatch as GetRxFillTransactions and looks up one fill by its integer id
        /// under every source.
        /// </summary>
        public RxFillTransaction GetRxFillTransactionById(int rxFillId)
        {
            RxFillTransaction rxFillTransaction = null;
            IIntegrationBase repository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        repository = new PkCompounderRepository();
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        repository = new PioneeRxRepository();
                        break;
                    case PharmacyDataSourceType.RXData:
                        repository = new RxDataRepository();
                        break;
                }
                rxFillTransaction = repository.GetRxFillTransactionById(rxFillId);
                return rxFillTransaction;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Uses the PK repository regardless of PharmacyDataSource.
        /// </summary>
        public List<RxFillTransaction> GetRxRefills(DateTime startDate, DateTime endDate)
        {
            List<RxFillTransaction> rxFillTransactions = null;
            // Constructed before the try, so an exception from this constructor reaches the caller
            // unwrapped rather than as a FaultException.
            IPkCompounderRepository repository = new PkCompounderRepository();
            try
            {
                rxFillTransactions = repository.GetRxRefills(startDate, endDate);
                return rxFillTransactions;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Each source takes a different key: PK and RXData look up by doctorId, PioneerRx by
        /// doctorGuid, and the other argument is ignored. Callers must fill in the key that matches
        /// the configured source, since this method does not check it.
        /// </summary>
        public RxFillTransaction GetDoctor(int doctorId = 0, Guid doctorGuid = new Guid())
        {
            RxFillTransaction doctor = null;
            PkCompounderRepository pkrepository = null;
            PioneeRxRepository prepository = null;
            RxDataRepository rxdataRepository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        pkrepository = new PkCompounderRepository();
                        doctor = pkrepository.GetDoctor(doctorId);
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        prepository = new PioneeRxRepository();
                        doctor = prepository.GetDoctor(doctorGuid);
                        break;
                    case PharmacyDataSourceType.RXData:
                        rxdataRepository = new RxDataRepository();
                        doctor = rxdataRepository.GetDoctor(doctorId);
                        break;
                }
                // If the setting matched no case, no repository is called and null is returned
                // instead of a fault, unlike the interface-based methods.
                return doctor;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Saves the doctor through the configured source's SaveDoctor and returns whatever
        /// RxFillTransaction the repository reports back.
        /// </summary>
        public RxFillTransaction ProcessDoctor(IntegrationDoctor doctor)
        {
            RxFillTransaction doc = null;
            IIntegrationBase repository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        repository = new PkCompounderRepository();
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        repository = new PioneeRxRepository();
                        break;
                    case PharmacyDataSourceType.RXData:
                        repository = new RxDataRepository();
                        break;
                }
                doc = repository.SaveDoctor(doctor);
                return doc;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        #region Patients, Doctors and Drugs

        /// <summary>
        /// Mirrors GetDoctor: patientId is used for PK and RXData, patientGuid for PioneerRx, and a
        /// setting matching no case yields null.
        /// </summary>
        public RxFillTransaction GetPatient(int patientId = 0, Guid patientGuid = new Guid())
        {
            RxFillTransaction patient = null;
            IPkCompounderRepository pkrepository = null;
            PioneeRxRepository prepository = null;
            RxDataRepository rxdataRepository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        pkrepository = new PkCompounderRepository();
                        patient = pkrepository.GetPatient(patientId);
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        prepository = new PioneeRxRepository();
                        patient = prepository.GetPatient(patientGuid);
                        break;
                    case PharmacyDataSourceType.RXData:
                        rxdataRepository = new RxDataRepository();
                        patient = rxdataRepository.GetPatient(patientId);
                        break;
                }
                return patient;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors ProcessDoctor for patients, going through SavePatient, so a setting matching no
        /// case also ends in a FaultException.
        /// </summary>
        public RxFillTransaction ProcessPatient(IntegrationPatient patient)
        {
            RxFillTransaction pat = null;
            IIntegrationBase repository = null;
            try
            {
                switch (PharmacyDataSource)
                {
                    case PharmacyDataSourceType.PK:
                        repository = new PkCompounderRepository();
                        break;
                    case PharmacyDataSourceType.PioneerRx:
                        repository = new PioneeRxRepository();
                        break;
                    case PharmacyDataSourceType.RXData:
                        repository = new RxDataRepository();
                        break;
                }
                pat = repository.SavePatient(patient);
                return pat;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// This and every operation down to GetHumanVetPatients use the PK repository only and
        /// ignore PharmacyDataSource. Each creates the repository inside the try, so constructor
        /// failures are wrapped as well.
        /// </summary>
        public IntegrationDrug GetDrug(int formulaId)
        {
            IntegrationDrug formula = null;
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                formula = repository.GetDrug(formulaId);
                return formula;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// The empty list is overwritten by the repository result, so what comes back for a formula
        /// with no ingredients is decided by the repository.
        /// </summary>
        public List<IntegrationFormulaIngredient> GetFormulaIngredients(int formulaId)
        {
            List<IntegrationFormulaIngredient> ingredients = new List<IntegrationFormulaIngredient>();
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                ingredients = repository.GetFormulaIngredients(formulaId);
                return ingredients;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public List<IntegrationDoctor> GetVets()
        {
            List<IntegrationDoctor> vets = new List<IntegrationDoctor>();
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                vets = repository.GetVets();
                return vets;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// practiceDoctorIds is forwarded as a single string; its format is whatever the PK
        /// repository's GetPracticeVets expects.
        /// </summary>
        public List<IntegrationDoctor> GetPracticeVets(string practiceDoctorIds)
        {
            List<IntegrationDoctor> vets = new List<IntegrationDoctor>();
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                vets = repository.GetPracticeVets(practiceDoctorIds);
                return vets;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public List<IntegrationDoctor> GetVetsWithNoSpecialty()
        {
            List<IntegrationDoctor> vets = new List<IntegrationDoctor>();
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                vets = repository.GetVetsWithNoSpecialty();
                return vets;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the count reported by the repository's SetVeterinarians without adjusting it.
        /// </summary>
        public int SetVeterinarians()
        {
            var count = 0;
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                count = repository.SetVeterinarians();
                return count;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public List<IntegrationPatient> GetHumanVetPatients()
        {
            List<IntegrationPatient> patients = new List<IntegrationPatient>();
            IPkCompounderRepository repository = null;
            try
            {
                repository = new PkCompounderRepository();
                patients = repository.GetHumanVetPatients();
                return patients;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        #endregion

        #region Setting PioneerRx Person External FK

        /// <summary>
        /// Sends the whole list to PioneerRx, which records each ExternalId against its PersonGuid.
        /// Nothing is returned, so the caller learns of success only from the absence of a fault.
        /// </summary>
        public void SetPersonExternalId(List<PersonIdTranslation> lst)
        {
            PioneeRxRepository repository = null;
            try
            {
                repository = new PioneeRxRepository();
                repository.SetPersonExternalId(lst);
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        #endregion

        #region Version

        /// <summary>
        /// Has no try/catch, so an exception from GetAppVersion is not converted into a
        /// FaultException.
        /// </summary>
        public string GetWebServiceVersion()
        {
            var currentVersion = Extensions.GetAppVersion();
            return currentVersion;
        }
        #endregion
    }
}
