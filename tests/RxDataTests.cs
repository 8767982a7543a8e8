/*
 * Exercises AltaVelService against pharmacy data source 3 and checks the values that come back
 * against the seeded records. The checks cover fill lookups by date range and listed ids, and by
 * single id. They also cover reads of doctors and patients and the create-or-update paths for
 * both. The shared field and the fresh instances from Service.For all rewrite the same static
 * settings, so the assembly runs these tests one at a time.
 */
using System;
using System.Linq;
using AltaVel.Integration.Models;
using Xunit;

namespace AltaVel.Integration.Tests
{
    /// <summary>
    /// PharmacyDataSource = 3: the RXData stand-in database behind the SQL Server stand-in
    /// (stubs/sql/rxdata-seed.sql).
    /// </summary>
    public class RxDataTests
    {
        /// <summary>
        /// Each Service.For call sets source 3 in the shared settings before it builds a new
        /// service, so this field and the later Service.For(3) calls all read the same database.
        /// </summary>
        readonly AltaVelService service = Service.For(3);

        [Fact]
        public void GetRxFillTransactions_gives_the_fills_in_the_range_and_the_listed_ids()
        {
            // The range runs from 1 to 30 November and "4" is a listed id. Fill 2, dated 2
            // December (see the next test), is neither in range nor listed, so it is the one left
            // out.
            var fills = service.GetRxFillTransactions(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), "4");

            // Ordering the ids first makes the check independent of the order in which the service
            // returns fills.
            Assert.Equal(new[] { 1, 3, 4 }, fills.Select(f => f.RxFillId).OrderBy(i => i));
            var rex = fills.Single(f => f.RxFillId == 1);
            Assert.Equal("Rex", rex.PetName);
            Assert.Equal("Canine", rex.Species);
            Assert.Equal(25.0, rex.PatientPrice);
            Assert.Equal("VETERINARIAN", rex.DoctorSpecialty);
            // A fill without a price comes back as null, not as zero.
            Assert.Null(fills.Single(f => f.RxFillId == 3).PatientPrice);
            Assert.Equal("T", fills.Single(f => f.RxFillId == 4).Deceased);
            // A fill with zero quantity and a deceased pet is still returned, not filtered out.
            Assert.Equal(0, fills.Single(f => f.RxFillId == 4).QtyDispensed);
        }

        [Fact]
        public void GetRxFillTransactionById_finds_the_fill_by_its_id_or_gives_null()
        {
            var fill = service.GetRxFillTransactionById(2);

            Assert.Equal(5001, fill.RxNumber);
            Assert.Equal(new DateTime(2026, 12, 2, 10, 0, 0), fill.FillDate);
            // An unknown id gives null rather than an exception.
            Assert.Null(Service.For(3).GetRxFillTransactionById(999));
        }

        [Fact]
        public void GetDoctor_reads_the_prescriber_by_id()
        {
            // Only the doctor id is under test here; the second argument is passed as Guid.Empty.
            var doctor = service.GetDoctor(1, Guid.Empty);

            Assert.Equal(1, doctor.DoctorId);
            Assert.Equal("Barker", doctor.DoctorLastName);
            Assert.Equal("5125550109", doctor.Fax);
        }

        [Fact]
        public void ProcessDoctor_creates_a_doctor_for_id_0_and_updates_another_keeping_its_other_columns()
        {
            // DoctorId is left at 0, which selects the create path.
            var created = service.ProcessDoctor(new IntegrationDoctor
            {
                DoctorFirstName = "Nina", DoctorMiddleName = "Rose", DoctorLastName = "Vale", DoctorCity = "Waco",
                DoctorPhone = "(254) 555-0707", DoctorPhone2 = "254-555-0799"
            });

            Assert.True(created.DoctorId > 100);
            Assert.Equal("Vale", created.DoctorLastName);
            // Parentheses and the dash are dropped, but the space after the area code stays:
            // "(254) 555-0707" becomes "254 5550707".
            Assert.Equal("254 5550707", created.DoctorPhone);

            var updated = Service.For(3).ProcessDoctor(new IntegrationDoctor
            {
                DoctorId = 2, DoctorFirstName = "Carl", DoctorLastName = "Dunn-Lee", DoctorAddress1 = "3 Barn Ln",
                DoctorAddress2 = "not used", DoctorCity = "Waco", DoctorPhone = "254-555-0222", Fax = "254-555-0223"
            });

            Assert.Equal(2, updated.DoctorId);
            Assert.Equal("Dunn-Lee", updated.DoctorLastName);
            Assert.Equal("3 Barn Ln", updated.DoctorAddress1);
            // The "not used" value sent in DoctorAddress2 is ignored, and the stored "Suite 5"
            // survives the update.
            Assert.Equal("Suite 5", updated.DoctorAddress2);
            // The fax loses its dashes: "254-555-0223" becomes "2545550223".
            Assert.Equal("2545550223", updated.Fax);
        }

        [Fact]
        public void GetPatient_reads_the_pet_by_id()
        {
            var patient = service.GetPatient(1, Guid.Empty);

            Assert.Equal("Rex", patient.PetName);
            Assert.Equal("Canine", patient.Species);
            Assert.Equal("PENICILLIN", patient.PatAllergies);
            Assert.Equal("5125551099", patient.PatientPhone2);
            Assert.Equal("F", patient.Deceased);
        }

        [Fact]
        public void ProcessPatient_creates_a_patient_for_id_0_and_updates_another()
        {
            var created = service.ProcessPatient(new IntegrationPatient
            {
                PetName = "Fido (Canine)", PatientLastName = "Doe", PatientCity = "Austin", PatientPhone1 = "(512) 555-2000",
                PetGender = "Female", PetBirthDate = new DateTime(2019, 3, 4)
            });

            Assert.True(created.PatientId > 100);
            // "Fido (Canine)" is split into the name "Fido" and the species "Canine" taken from
            // the parentheses.
            Assert.Equal("Fido", created.PetName);
            Assert.Equal("Canine", created.Species);
            // The gender "Female" is stored as "F".
            Assert.Equal("F", created.Gender);

            var updated = Service.For(3).ProcessPatient(new IntegrationPatient
            {
                PatientId = 2, PetName = "Tabby (Feline)", PatientLastName = "Brown", PatientCity = "Round Rock",
                PatientPhone1 = "512-555-3000", PetGender = "F", PetBirthDate = new DateTime(2020, 6, 15), Weight = 4.5, Deceased = "T"
            });

            Assert.Equal(2, updated.PatientId);
            Assert.Equal("Round Rock", updated.PatientCity);
            // The weight is sent as the double 4.5 and read back as the string "4.5".
            Assert.Equal("4.5", updated.Weight);
            Assert.Equal("T", updated.Deceased);
        }
    }
}
