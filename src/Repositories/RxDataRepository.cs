/*
 * Reads and writes prescription, doctor and patient records through RxDataSqlDataContext. Each
 * call opens a new context from the configured connection string and disposes it before returning.
 * Reads convert query results into RxFillTransaction, which is also the return shape for doctor
 * and patient lookups. SaveDoctor and SavePatient choose create or update by whether the incoming
 * id is 0. Updates first load the stored row and copy across every column the integration model
 * does not supply, and both save paths finish by calling the matching Get method so the caller
 * receives the row as stored.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using AltaVel.Integration.Helpers;
using AltaVel.Integration.Models;

namespace AltaVel.Integration.Repositories
{
    /// <summary>
    /// Holds no state apart from the connection string, so each method opens and disposes its own
    /// data context and one instance can serve many calls.
    /// </summary>
    public class RxDataRepository : IRxDataRepository, IIntegrationBase
    {
        /// <summary>
        /// Sent as the practice value whenever SaveDoctor creates a doctor; updates keep the stored
        /// practice instead.
        /// </summary>
        public const string RX_DATA_DOCTOR_SPECIALTY = "Veterinary";

        /// <summary>
        /// Read from configuration when the instance is constructed. If the
        /// RXDataSQLConnectionString entry is missing, the indexer returns null and construction
        /// throws NullReferenceException.
        /// </summary>
        private string RXDataSQLConnectionString { get; } = ConfigurationManager.ConnectionStrings["RXDataSQLConnectionString"].ConnectionString;

        public RxDataRepository()
        { }

        /// <summary>
        /// Passes the date range and the rxFillIds text directly to the GetRxTransactions call; the
        /// default "0" is sent as-is when the caller gives no ids.
        /// </summary>
        public List<RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string rxFillIds = "0")
        {
            List<RxFillTransaction> l = new List<RxFillTransaction>();

            using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
            {
                // ToRxFillTransaction builds the List inside the using block, so the rows are read
                // before the context is disposed; reading them after disposal would throw.
                l = dc.GetRxTransactions(startDate, endDate, rxFillIds).ToRxFillTransaction();
            }

            return l;
        }

        /// <summary>
        /// Reuses the range query for a single fill by sending its id as the rxFillIds text, and
        /// returns null when no row comes back.
        /// </summary>
        public RxFillTransaction GetRxFillTransactionById(int rxFillId)
        {
            RxFillTransaction t = null;
            List<RxFillTransaction> l = null;
            // Start and end are both the same moment one day ahead of now, not a real range; for
            // id 1234 the call sends "1234" as the id text alongside that window.
            DateTime startDate = DateTime.Now.AddDays(1);
            DateTime endDate = DateTime.Now.AddDays(1);

            using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
            {
                l = dc.GetRxTransactions(startDate, endDate, rxFillId.ToString()).ToRxFillTransaction();
                t = l.FirstOrDefault();
            }

            return t;
        }

        public RxFillTransaction GetDoctor(int doctorId)
        {
            RxFillTransaction model = null;

            using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
            {
                model = dc.GetDoctor(doctorId).ToDoctorModel();
            }

            return model;
        }

        /// <summary>
        /// DoctorId 0 means create, and any other value means update that row. Either way the
        /// method ends by reading the doctor back, so the result reflects what the database stored
        /// rather than the input.
        /// </summary>
        public RxFillTransaction SaveDoctor(IntegrationDoctor doctor)
        {
            // Row-version buffer handed by ref to the create or update call; it starts null.
            System.Data.Linq.Binary b = null;
            bool isNew = doctor.DoctorId == 0;
            // Nullable because CreateDoctor writes the new key back through ref id; for an
            // existing doctor it keeps DoctorId.
            int? id = doctor.DoctorId;

            if (isNew)
            {
                int dbId = 0;

                using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
                {
                    // Only the first letter of the middle name is stored, so "Marie" becomes "M".
                    // Null or empty passes through unchanged, because Substring would throw on
                    // either. Phone, second phone and fax go through StripSpecialCharacters.
                    // Practice is always RX_DATA_DOCTOR_SPECIALTY and UsePMSRefNum is true, while
                    // the state license and all custom, shipping and login columns are left null.
                    dbId = dc.CreateDoctor(
                        doctor.DoctorLastName,//LastName*
                        doctor.DoctorFirstName,//FirstName*
                        string.IsNullOrEmpty(doctor.DoctorMiddleName) ? doctor.DoctorMiddleName : doctor.DoctorMiddleName.Substring(0, 1),//MI
                        doctor.DoctorTitle,//Title
                        doctor.DoctorAddress1,//Address1
                        doctor.DoctorAddress2,//Address2
                        doctor.DoctorCity,//City
                        doctor.DoctorState,//State
                        doctor.DoctorZip,//ZipCode
                        doctor.DoctorPhone.StripSpecialCharacters(),//phone1
                        doctor.DoctorPhone2.StripSpecialCharacters(),//phone2
                        doctor.Fax.StripSpecialCharacters(),//fax
                        null,//datelastseen
                        RX_DATA_DOCTOR_SPECIALTY,//practice
                        null,//comments
                        doctor.DoctorDea,//dea
                        null,//stateliscence
                        null,//provider1*
                        null,//provider2*
                        doctor.DoctorEmail,//email
                        null,//importid*
                        null,//username*
                        null,//customfield1*
                        null,//customfield2*
                        null,//customfield3*
                        null,//customfield4*
                        null,//customfield5*
                        null,//customfield6*
                        null,//customfield7*
                        null,//customfield8*
                        null,//customfield9*
                        null,//customfield10*
                        null,//password*
                        null,//dateuploaded*
                        null,//PrescriberLocationCode*
                        true,//UsePMSRefNum
                        null,//DoctorImage*
                        null,//StateIssued*
                        null,//PrimaryID*
                        null,//PrimaryName*
                        null,//SPI*
                        null,//SalesRep*
                        null,//ShippingAddressLine1*
                        null,//ShippingAddressLine2*
                        null,//ShippingCity*
                        null,//ShippingState*
                        null,//ShippingZip*
                        null,//ShippingCountry*
                        ref id,
                        null, // rowversion*
                        ref b);
                }
            }
            else
            {
                using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
                {
                    // Loads the stored row first because UpdateDoctor writes every column. First
                    // throws InvalidOperationException when no doctor has this id, so nothing is
                    // updated.
                    var oldDoc = dc.GetDoctor(id).First();

                    int dbId = dc.UpdateDoctor(
                        doctor.DoctorId,
                        doctor.DoctorLastName,
                        doctor.DoctorFirstName,
                        oldDoc.MI,
                        oldDoc.Title,
                        doctor.DoctorAddress1,
                        oldDoc.AddressLine2,
                        doctor.DoctorCity,
                        doctor.DoctorState,
                        doctor.DoctorZip,
                        doctor.DoctorPhone.StripSpecialCharacters(),
                        oldDoc.Telephone2,
                        doctor.Fax.StripSpecialCharacters(),
                        oldDoc.DateLastSeen,
                        oldDoc.Practice,
                        oldDoc.Comments,
                        doctor.DoctorDea,
                        oldDoc.StateLic,
                        oldDoc.Provider1,
                        oldDoc.Provider2,
                        doctor.DoctorEmail,
                        oldDoc.ImportID,
                        oldDoc.UserName,
                        oldDoc.CustomField1,
                        oldDoc.CustomField2,
                        oldDoc.CustomField3,
                        oldDoc.CustomField4,
                        oldDoc.CustomField5,
                        oldDoc.CustomField6,
                        oldDoc.CustomField7,
                        oldDoc.CustomField8,
                        oldDoc.CustomField9,
                        oldDoc.CustomField10,
                        oldDoc.LastChanged,
                        oldDoc.Password,
                        oldDoc.DateChanged,
                        oldDoc.DateUploaded,
                        oldDoc.PrescriberLocationCode,
                        oldDoc.FaxRequests,
                        oldDoc.DoctorImage,
                        oldDoc.StateIssued,
                        oldDoc.PrimaryID,
                        oldDoc.PrimaryName,
                        oldDoc.SPI,
                        oldDoc.SalesRep,
                        oldDoc.ShippingAddressLine1,
                        oldDoc.ShippingAddressLine2,
                        oldDoc.ShippingCity,
                        oldDoc.ShippingState,
                        oldDoc.ShippingZip,
                        oldDoc.ShippingCountry,
                        oldDoc.Country,
                        ref b); // rowversion*
                }
            }

            RxFillTransaction d;

            // After a create, id holds the key written back by CreateDoctor; GetValueOrDefault
            // turns a null key into 0.
            d = GetDoctor(id.GetValueOrDefault());

            return d;
        }

        /// <summary>
        /// Patient columns come back mapped by ToPatientModel into an RxFillTransaction.
        /// </summary>
        public RxFillTransaction GetPatient(int patientId)
        {
            RxFillTransaction m = null;

            using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
            {
                m = dc.GetPatient(patientId).ToPatientModel();
            }

            return m;
        }

        /// <summary>
        /// Uses the same create-or-update split as SaveDoctor, keyed on PatientId 0, and ends with
        /// a read-back through GetPatient.
        /// </summary>
        public RxFillTransaction SavePatient(IntegrationPatient patient)
        {
            System.Data.Linq.Binary b = null;
            bool isNew = patient.PatientId == 0;
            // After a create, the return value of CreatePatient replaces this id, whereas
            // SaveDoctor receives its new key by ref.
            int id = patient.PatientId;

            if (isNew)
            {
                using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
                {
                    // PetName, not PatientFirstName, is the name sent after the last name. Country
                    // is fixed to "USA", the second phone is null, and gender is cut to its first
                    // letter, so "Female" becomes "F". Weight and Deceased are not sent on create.
                    id = dc.CreatePatient(patient.PatientLastName,
                        patient.PetName,
                        patient.PatientAddress1,
                        patient.PatientAddress2,
                        patient.PatientCity,
                        patient.PatientState,
                        patient.PatientZip,
                        "USA",//country
                        patient.PatientPhone1.StripSpecialCharacters(),
                        null,//phone2,
                        string.IsNullOrEmpty(patient.PetGender) ? patient.PetGender : patient.PetGender.Substring(0, 1),
                        patient.PetBirthDate,
                        null,//accountnumber, 
                        null,//medicalrecordnumber,
                        patient.PatientEmail);
                }
            }
            else
            {
                using (RxDataSqlDataContext dc = new RxDataSqlDataContext(RXDataSQLConnectionString))
                {
                    // The stored row supplies every column the integration model lacks. First
                    // throws InvalidOperationException if the patient id is not found.
                    var oldPatient = dc.GetPatient(id).First();

                    // Weight is sent twice: once multiplied by 2.2, so 10 becomes 22 and null
                    // stays null, and again unchanged in the position after BreedID. Deceased
                    // becomes true only for the exact text "T", so "t", "Y" or null give false.
                    // UsePMSRefNum is forced to true, and the email, address, phone, gender and
                    // birth date come from the input.
                    int dbId = dc.UpdatePatient(patient.PatientId,
                        patient.PatientLastName,
                        patient.PetName,
                        oldPatient.MI,
                        patient.PatientAddress1,
                        patient.PatientAddress2,
                        patient.PatientCity,
                        patient.PatientState,
                        patient.PatientZip,
                        oldPatient.Country,
                        oldPatient.BillingAddress,
                        oldPatient.BillingCity,
                        oldPatient.BillingState,
                        oldPatient.BillingZipCode,
                        patient.PatientPhone1.StripSpecialCharacters(),
                        oldPatient.Fax,
                        string.IsNullOrEmpty(patient.PetGender) ? patient.PetGender : patient.PetGender.Substring(0, 1),
                        patient.PetBirthDate,
                        oldPatient.AccountNumber,
                        oldPatient.MedicalRecordNum,
                        oldPatient.Unit,
                        oldPatient.Room,
                        oldPatient.Location,
                        (patient.Weight == null ? null : (double?)(patient.Weight.GetValueOrDefault() * 2.2)),//weight,
                        oldPatient.HeightCm,
                        oldPatient.Notes,
                        oldPatient.ChargeAccount,
                        oldPatient.ARCustomerID,
                        oldPatient.MarriageStatus,
                        oldPatient.StudentStatus,
                        oldPatient.WorkPhone,
                        patient.PatientEmail,
                        oldPatient.PatInsID,
                        oldPatient.Conditions,
                        oldPatient.EasyOpen,
                        oldPatient.SSN,
                        oldPatient.PriceTableID,
                        oldPatient.AllergiesLarge,
                        oldPatient.ImportID,
                        oldPatient.Diagnosis,
                        oldPatient.UserName,
                        (patient.Deceased == "T"),
                        oldPatient.InjuryDate,
                        oldPatient.InjuryType,
                        oldPatient.EmployerID,
                        oldPatient.Spanish,
                        oldPatient.QBListID,
                        oldPatient.HIPPA,
                        oldPatient.HIPPADATE,
                        oldPatient.AutoCharge,
                        oldPatient.FacilityID,
                        oldPatient.MDID,
                        oldPatient.AdmitDate,
                        oldPatient.CCNumber,
                        oldPatient.CCExpMonth,
                        oldPatient.CCExpYear,
                        oldPatient.CCName,
                        oldPatient.CCAddress,
                        oldPatient.CCZip,
                        oldPatient.CCAddressSame,
                        oldPatient.DateUploaded,
                        oldPatient.Pregnancy,
                        oldPatient.Smoker,
                        oldPatient.PatLocation,
                        oldPatient.BeginBalance,
                        oldPatient.CustomField1,
                        oldPatient.CustomField2,
                        oldPatient.CustomField3,
                        oldPatient.CustomField4,
                        oldPatient.CustomField5,
                        oldPatient.CustomField6,
                        oldPatient.CustomField7,
                        oldPatient.CustomField8,
                        oldPatient.CustomField9,
                        oldPatient.CustomField10,
                        oldPatient.IDQualifier,
                        oldPatient.UseInternalID,
                        oldPatient.Password,
                        oldPatient.PatientImage,
                        oldPatient.LastChanged,
                        ref b,
                        oldPatient.Residence,
                        oldPatient.ShowNotesOnPrescription,
                        oldPatient.PatientCell,
                        oldPatient.CycleFill,
                        oldPatient.CycleFillInterval,
                        oldPatient.LastCycleFillDate,
                        oldPatient.NextCycleFillDate,
                        true,//UsePMSRefNum,
                        oldPatient.BreedID,
                        patient.Weight,
                        oldPatient.PetSpay,
                        oldPatient.PetWeightForm,
                        oldPatient.Bed,
                        oldPatient.EMarAdmitSent,
                        oldPatient.DischargeDate,
                        oldPatient.SendToPleio,
                        oldPatient.ShippingAddress,
                        oldPatient.ShippingCity,
                        oldPatient.ShippingState,
                        oldPatient.ShippingZipCode,
                        oldPatient.ShippingType,
                        oldPatient.Title,
                        oldPatient.AllowText,
                        oldPatient.Inactive,
                        oldPatient.EnableDispill
                        );
                }
            }

            RxFillTransaction m;

            // Reads the saved patient back by id, so callers get the stored values, including
            // those copied from the old row.
            m = GetPatient(id);

            return m;
        }
    }
}
