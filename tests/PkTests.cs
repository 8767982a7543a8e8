/*
 * Runs the service with PharmacyDataSource 1 against the seeded PK database on Firebird. It checks
 * fills, refills, doctors, patients, drugs and vets, and that unknown ids raise a FaultException
 * whose message names the id. Saving tests insert new rows with generated ids and then update them
 * through a new service. GetVetsWithNoSpecialty changes seeded doctors 4 and 5 for any later test.
 */
using System;
using System.Linq;
using System.ServiceModel;
using AltaVel.Integration.Models;
using Xunit;

namespace AltaVel.Integration.Tests
{
    /// <summary>PharmacyDataSource = 1: the PK stand-in database on Firebird (stubs/pk/seed.sql).</summary>
    public class PkTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test starts with a new
        /// service.
        /// </summary>
        readonly AltaVelService service = Service.For(1);

        [Fact]
        public void GetRxFillTransactions_gives_vet_fills_in_the_range_and_the_listed_ids_with_allergies_merged()
        {
            // Fill 7 is added by the id list, and the non-numeric entry x is skipped.
            var fills = service.GetRxFillTransactions(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), "7, x");
            var ids = fills.Select(f => f.RxFillId).ToList();

            // Each fill appears once even though its patient's allergies are merged into one
            // field.
            Assert.Equal(ids.Distinct().Count(), ids.Count);
            Assert.Contains(1, ids); Assert.Contains(3, ids); Assert.Contains(4, ids); Assert.Contains(7, ids);
            Assert.DoesNotContain(2, ids);
            Assert.DoesNotContain(6, ids);
            var rex = fills.Single(f => f.RxFillId == 1);
            // PK allergies are upper-cased and joined by "; ", unlike PioneerRx's
            // "Penicillin,Sulfa".
            Assert.Equal("PENICILLIN; SULFA", rex.PatAllergies);
            // The line break inside the directions is kept as "\n".
            Assert.Equal("Give 1 mL by mouth\ntwice daily.", rex.Sig);
            Assert.Equal("100 ML", rex.QtyUnits);
            // A patient with no allergies gets this text in upper case, where PioneerRx gives "No
            // Known Allergies".
            Assert.Equal("NO KNOWN ALLERGIES", fills.Single(f => f.RxFillId == 3).PatAllergies);
        }

        [Fact]
        public void GetRxFillTransactionById_merges_the_allergies_and_faults_on_an_unknown_id()
        {
            var fill = service.GetRxFillTransactionById(1);

            Assert.Equal(5001, fill.RxNumber);
            Assert.Equal("PENICILLIN; SULFA", fill.PatAllergies);
            // An unknown id raises a FaultException here, whereas PioneerRx returns null.
            var fault = Assert.Throws<FaultException>(() => Service.For(1).GetRxFillTransactionById(99));
            Assert.StartsWith("Rx Fill ID provided is invalid: 99", fault.Message);
        }

        [Fact]
        public void GetRxRefills_gives_one_entry_per_prescription_filled_in_the_range()
        {
            var refills = service.GetRxRefills(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30));

            // The result has one entry per Rx number, however many of its fills fall in the range.
            Assert.Equal(new[] { 5001, 5002, 5003, 5004, 5005 }, refills.Select(r => r.RxNumber).OrderBy(n => n));
            var first = refills.Single(r => r.RxNumber == 5001);
            // For Rx 5001 the seed gives 3 refills, with 2 of them remaining.
            Assert.Equal(3, first.Refills);
            Assert.Equal(2, first.RefillsRemaining);
        }

        [Fact]
        public void GetDoctor_reads_the_doctor_by_id_and_faults_on_an_unknown_one()
        {
            // PK looks doctors up by id, and the GUID argument is passed as Guid.Empty.
            var doctor = service.GetDoctor(1, Guid.Empty);

            Assert.Equal(1, doctor.DoctorId);
            Assert.Equal("Barker", doctor.DoctorLastName);
            // The PK fax keeps its dashes, unlike PioneerRx, which returns digits only.
            Assert.Equal("512-555-0109", doctor.Fax);
            var fault = Assert.Throws<FaultException>(() => Service.For(1).GetDoctor(999, Guid.Empty));
            Assert.StartsWith("Doctor ID provided is invalid: 999", fault.Message);
        }

        [Fact]
        public void ProcessDoctor_inserts_with_a_generated_id_then_updates_it()
        {
            var doctor = new IntegrationDoctor { DoctorFirstName = "Nina", DoctorLastName = "Vale", DoctorPhone = "254-555-0707", DoctorSpecialty = "VETERINARIAN" };

            var saved = service.ProcessDoctor(doctor);

            // The generated id must be above 100.
            Assert.True(saved.DoctorId > 100);
            Assert.Equal("Vale", saved.DoctorLastName);
            Assert.Equal("VETERINARIAN", saved.DoctorSpecialty);
            // The second call with the same object updates the saved doctor: the id stays the same
            // and the apostrophe is stored intact.
            doctor.DoctorLastName = "O'Vale";
            var updated = Service.For(1).ProcessDoctor(doctor);
            Assert.Equal(saved.DoctorId, updated.DoctorId);
            Assert.Equal("O'Vale", updated.DoctorLastName);
        }

        [Fact]
        public void GetPatient_reads_the_patient_by_id()
        {
            var patient = service.GetPatient(1, Guid.Empty);

            Assert.Equal("Rex", patient.PetName);
            Assert.Equal("CANINE", patient.Species);
            Assert.Equal(new DateTime(2018, 4, 1), patient.BirthDate);
            Assert.Equal("PENICILLIN; SULFA", patient.PatAllergies);
        }

        [Fact]
        public void ProcessPatient_inserts_a_pet_with_its_owner_then_updates_it()
        {
            var patient = new IntegrationPatient
            {
                PatientFirstName = "Sue", PatientLastName = "Doe", PetName = "Fido", PetBirthDate = new DateTime(2019, 3, 4),
                PatientSpecies = "CANINE", Weight = 12.5, Deceased = "F"
            };

            var saved = service.ProcessPatient(patient);

            Assert.True(saved.PatientId > 100);
            // The owner's first name is saved with the pet name in double quotes after it.
            Assert.Equal("Sue \"Fido\"", saved.PatientFirstName);
            Assert.Equal(new DateTime(2019, 3, 4), saved.BirthDate);
            // A pet saved with no allergies reads back as "NO KNOWN ALLERGIES".
            Assert.Equal("NO KNOWN ALLERGIES", saved.PatAllergies);
            patient.Deceased = "T";
            patient.Weight = 13;
            var updated = Service.For(1).ProcessPatient(patient);
            Assert.Equal(saved.PatientId, updated.PatientId);
            Assert.Equal("T", updated.Deceased);
            // Weight is set as the number 13 and read back as the string "13".
            Assert.Equal("13", updated.Weight);
        }

        [Fact]
        public void GetDrug_turns_the_rtf_instructions_into_text_and_faults_on_an_unknown_formula()
        {
            var drug = service.GetDrug(1);

            Assert.Equal("GABAPENTIN 50MG/ML SUSP", drug.FormulaName);
            Assert.Equal(100m, drug.Quantity);
            // The RTF instructions come back as plain text, with paragraphs split by "\n".
            Assert.Equal("Mix the powder with the base.\nShake well.", drug.Instructions);
            var fault = Assert.Throws<FaultException>(() => Service.For(1).GetDrug(99));
            Assert.StartsWith("Formula ID provided is invalid: 99", fault.Message);
        }

        [Fact]
        public void GetFormulaIngredients_gives_the_active_ingredients_in_display_order()
        {
            var ingredients = service.GetFormulaIngredients(1);

            // Both ingredients are expected, GABAPENTIN first and then the flavoring, in that
            // display order.
            Assert.Equal(new[] { "GABAPENTIN", "CHICKEN FLAVOR" }, ingredients.Select(i => i.ChemicalName));
            Assert.Equal("MG", ingredients[0].Code);
            Assert.Equal(5m, ingredients[0].Quantity);
        }

        [Fact]
        public void GetVets_gives_only_veterinarians()
        {
            var ids = service.GetVets().Select(d => d.DoctorId).ToList();

            Assert.Contains(1, ids); Assert.Contains(2, ids); Assert.Contains(6, ids);
            Assert.DoesNotContain(3, ids);
        }

        [Fact]
        public void GetPracticeVets_leaves_out_the_listed_ids_and_vets_with_no_business_name()
        {
            var vets = service.GetPracticeVets("1, x");

            // Id 1 is left out by the list and x is skipped. Of the remaining vets, only doctor 2
            // has a business name.
            Assert.Equal(new[] { 2 }, vets.Select(d => d.DoctorId));
            Assert.Equal("Hill Country Vets", vets[0].PracticeName);
        }

        [Fact]
        public void GetVetsWithNoSpecialty_lists_the_doctors_that_SetVeterinarians_then_marks()
        {
            // Before the change, only seeded doctors 4 and 5 have no specialty.
            Assert.Equal(new[] { 4, 5 }, service.GetVetsWithNoSpecialty().Select(d => d.DoctorId).OrderBy(i => i));

            // The returned count is 2, one for each doctor marked.
            Assert.Equal(2, Service.For(1).SetVeterinarians());

            Assert.Empty(Service.For(1).GetVetsWithNoSpecialty());
            // Doctor 4 now counts as a vet. GetVets_gives_only_veterinarians asserts only on ids
            // 1, 2, 6 and 3, so it passes whether this test runs before or after it.
            Assert.Contains(4, Service.For(1).GetVets().Select(d => d.DoctorId));
        }

        [Fact]
        public void GetHumanVetPatients_gives_human_patients_of_veterinarians()
        {
            var patients = service.GetHumanVetPatients();

            // Patient 3 is the only human patient expected, and its species reads "HUMAN".
            Assert.Equal(new[] { 3 }, patients.Select(p => p.PatientId));
            Assert.Equal("HUMAN", patients[0].PatientSpecies);
        }
    }
}
