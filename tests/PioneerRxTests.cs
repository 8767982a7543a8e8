/*
 * Runs the service with PharmacyDataSource 2 against seeded PioneerRx databases, checking reads by
 * id or GUID and writes read back through the service. Doctor names and external ids are also
 * checked directly in the central and pharmacy databases through SqlClient. Tests that save data
 * write into the same shared databases. They use new GUIDs and assert only on their own rows,
 * except SetPersonExternalId, which changes the ids of the seeded Dunn and Tabby for any test that
 * runs after it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using AltaVel.Integration.Models;
using Xunit;

namespace AltaVel.Integration.Tests
{
    /// <summary>
    /// PharmacyDataSource = 2: the PioneerRx stand-in databases behind the SQL Server stand-in
    /// (stubs/sql/pioneer-seed.sql).
    /// </summary>
    public class PioneerRxTests
    {
        /// <summary>
        /// Keys of seeded people: Rex and Tabby are read as patients, and Barker and Dunn as
        /// prescribers.
        /// </summary>
        static readonly Guid Rex = new Guid("a0000000-0000-0000-0000-000000000002");
        static readonly Guid Tabby = new Guid("a0000000-0000-0000-0000-000000000003");
        static readonly Guid Barker = new Guid("b0000000-0000-0000-0000-000000000001");
        static readonly Guid Dunn = new Guid("b0000000-0000-0000-0000-000000000002");
        readonly AltaVelService service = Service.For(2);

        [Fact]
        public void GetRxFillTransactions_gives_pet_fills_filled_or_completed_in_the_range_and_the_listed_ids()
        {
            // The id list adds fill 100400 to those found by date. The non-numeric entry abc is
            // skipped without an error.
            var fills = service.GetRxFillTransactions(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), "100400, abc");

            // The ids are sorted before comparing, because the service's row order is not relied
            // on.
            Assert.Equal(new[] { 100100, 100200, 100400 }, fills.Select(f => f.RxFillId).OrderBy(i => i));
            var rex = fills.Single(f => f.RxFillId == 100100);
            Assert.Equal(Rex, rex.PatientGuid);
            Assert.Equal(301, rex.PatientId);
            Assert.Equal("MARY", rex.PatientFirstName);
            Assert.Equal("REX", rex.PetName);
            Assert.Equal("CANINE", rex.Species);
            // PioneerRx allergies come back joined by a bare comma in their stored case, unlike
            // PK's "PENICILLIN; SULFA".
            Assert.Equal("Penicillin,Sulfa", rex.PatAllergies);
            Assert.Equal("30 TABLET", rex.QtyUnits);
            Assert.Equal("30", rex.Weight);
            // The fax has digits only and equals Barker's fax in GetDoctor below.
            Assert.Equal("5125550109", rex.Fax);
            var tabby = fills.Single(f => f.RxFillId == 100200);
            Assert.Equal("No Known Allergies", tabby.PatAllergies);
            // A missing price stays null rather than becoming zero.
            Assert.Null(tabby.PatientPrice);
            Assert.Equal("T", fills.Single(f => f.RxFillId == 100400).Deceased);
            Assert.Equal(0, fills.Single(f => f.RxFillId == 100400).QtyDispensed);
            // A range that starts and ends on the same day still returns a fill at 10:00 that day,
            // so the end date covers the whole day. The id list "0" adds nothing.
            var endDay = service.GetRxFillTransactions(new DateTime(2026, 12, 2), new DateTime(2026, 12, 2), "0");
            Assert.Equal(new[] { 100101 }, endDay.Select(f => f.RxFillId));
        }

        [Fact]
        public void GetRxFillTransactionById_finds_the_fill_by_its_id_or_gives_null()
        {
            var fill = service.GetRxFillTransactionById(100101);

            Assert.Equal(new DateTime(2026, 12, 2, 10, 0, 0), fill.FillDate);
            Assert.Null(fill.SoldDate);
            // An unknown id gives null for this source, whereas PK raises a FaultException.
            Assert.Null(Service.For(2).GetRxFillTransactionById(999900));
        }

        [Fact]
        public void GetDoctor_reads_the_prescriber_by_guid()
        {
            var doctor = service.GetDoctor(0, Barker);

            Assert.Equal(501, doctor.DoctorId);
            Assert.Equal("BARKER", doctor.DoctorLastName);
            Assert.Equal("5125550101", doctor.DoctorPhone);
            Assert.Equal("5125550109", doctor.Fax);
            Assert.Equal("TX-VET-1", doctor.StateLicense);
            Assert.Equal("1111111111", doctor.DoctorNpi);
        }

        [Fact]
        public void ProcessDoctor_saves_in_the_pharmacy_and_the_central_database_and_reads_it_back()
        {
            var guid = Guid.NewGuid();
            var doctor = new IntegrationDoctor
            {
                DoctorGuid = guid, DoctorId = 777, DoctorFirstName = "Nina", DoctorLastName = "Vale", DoctorAddress1 = "5 Vet Way",
                DoctorCity = "Waco", DoctorState = "TX", DoctorZip = "76701", DoctorPhone = "(254) 555-0707", Fax = "(254) 555-0708",
                DoctorDea = "NV1234567", StateLicense = "TX-9"
            };

            var saved = service.ProcessDoctor(doctor);

            Assert.Equal(guid, saved.DoctorGuid);
            Assert.Equal(777, saved.DoctorId);
            Assert.Equal("VALE", saved.DoctorLastName);
            // The saved phone "(254) 555-0707" comes back as "254 5550707", the same stripping
            // that HelperTests checks.
            Assert.Equal("254 5550707", saved.DoctorPhone);
            Assert.Equal("254 5550708", saved.Fax);
            Assert.Equal("NV1234567", saved.DoctorDea);
            // The central database keeps the last name as given ("Vale"), while the pharmacy copy
            // read above is upper-cased.
            using (var central = new SqlConnection(ConfigurationManager.ConnectionStrings["PioneerCentralConnectionString"].ConnectionString))
            {
                central.Open();
                var reader = new SqlCommand("select PersonID, LastName from Person.Person", central).ExecuteReader();
                var lastNames = new Dictionary<Guid, string>();
                while (reader.Read()) lastNames[reader.GetGuid(0)] = reader.GetString(1);
                // The indexer throws if no central row carries this GUID, so a missing save fails
                // the test too.
                Assert.Equal("Vale", lastNames[guid]);
            }
        }

        [Fact]
        public void GetPatient_reads_the_pet_and_its_owner_by_guid()
        {
            var patient = service.GetPatient(0, Rex);

            Assert.Equal(301, patient.PatientId);
            Assert.Equal("MARY", patient.PatientFirstName);
            Assert.Equal("REX", patient.PetName);
            Assert.Equal("CANINE", patient.Species);
            Assert.Equal("Penicillin,Sulfa", patient.PatAllergies);
            Assert.Equal(new DateTime(2018, 4, 1), patient.PetBirthDate);
        }

        [Fact]
        public void ProcessPatient_saves_the_pet_with_its_species_and_reads_it_back()
        {
            var guid = Guid.NewGuid();
            var patient = new IntegrationPatient
            {
                PatientGuid = guid, PatientId = 888, PetName = "Fido", PatientLastName = "Doe", PatientSpecies = "Canine",
                PetGender = "Female", PetBirthDate = new DateTime(2019, 3, 4), PatientAddress1 = "9 Pine St", PatientCity = "Austin",
                PatientState = "TX", PatientZip = "78704", PatientPhone1 = "(512) 555-2000", PatientEmail = "sue@pets.test"
            };

            var saved = service.ProcessPatient(patient);

            Assert.Equal(guid, saved.PatientGuid);
            Assert.Equal(888, saved.PatientId);
            Assert.Equal("FIDO", saved.PetName);
            Assert.Equal("CANINE", saved.Species);
            // "Female" is stored as "F".
            Assert.Equal("F", saved.PetGender);
            Assert.Equal("512 5552000", saved.PatientPhone1);
            Assert.Equal("SUE@PETS.TEST", saved.PatientEmail);
            // A second call with the same GUID updates the saved pet; it does not fail on the
            // duplicate, and a null gender is accepted.
            patient.PetGender = null;
            patient.PatientCity = "Round Rock";
            Assert.Equal("ROUND ROCK", service.ProcessPatient(patient).PatientCity);
        }

        [Fact]
        public void SetPersonExternalId_gives_new_external_ids_to_a_doctor_and_a_patient()
        {
            // The third entry's GUID matches no one, so the call must succeed and give 9003 to
            // nobody, as checked at the end.
            service.SetPersonExternalId(new List<PersonIdTranslation>
            {
                new PersonIdTranslation { PersonGuid = Dunn, ExternalId = 9001, PersonType = PersonIdTranslation.PioneerRxPersonType.Doctor },
                new PersonIdTranslation { PersonGuid = Tabby, ExternalId = 9002, PersonType = PersonIdTranslation.PioneerRxPersonType.Patient },
                new PersonIdTranslation { PersonGuid = Guid.NewGuid(), ExternalId = 9003, PersonType = PersonIdTranslation.PioneerRxPersonType.Patient },
            });

            // A new service reads the new ids back.
            Assert.Equal(9001, Service.For(2).GetDoctor(0, Dunn).DoctorId);
            var patient = Service.For(2).GetPatient(0, Tabby);
            Assert.Equal(9002, patient.PatientId);
            // Changing the patient id leaves the species in place.
            Assert.Equal("FELINE", patient.Species);
            // Fill 100200 now reports the new doctor and patient ids, so fills take their ids from
            // the translated external ids.
            var fill = Service.For(2).GetRxFillTransactionById(100200);
            Assert.Equal(9001, fill.DoctorId);
            Assert.Equal(9002, fill.PatientId);
            using (var pharmacy = new SqlConnection(ConfigurationManager.ConnectionStrings["PioneerPharmacySystemConnectionString"].ConnectionString))
            {
                pharmacy.Open();
                var reader = new SqlCommand("select ExternalID from Person.Person", pharmacy).ExecuteReader();
                var externalIds = new List<string>();
                while (reader.Read()) externalIds.Add(reader.IsDBNull(0) ? null : reader.GetString(0));
                Assert.DoesNotContain("9003", externalIds);
            }
        }
    }
}
