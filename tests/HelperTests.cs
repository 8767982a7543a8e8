/*
 * Checks the helper rules that the mappings use, with no database involved. These rules take a pet
 * name and species out of a first name, strip punctuation from phone numbers, decide which
 * database dates count as real, and decide when two fills compare as equal.
 */
using System;
using System.Collections.Generic;
using AltaVel.Integration.Helpers;
using AltaVel.Integration.Models;
using Xunit;

namespace AltaVel.Integration.Tests
{
    /// <summary>The parsing rules that the RXData and PioneerRx mappings rest on.</summary>
    public class HelperTests
    {
        [Fact]
        public void RxData_pet_name_and_species_come_from_the_first_name()
        {
            Assert.Equal("Rex", RxDataHelper.GetRxDataSqlPetName(" Rex (Canine) "));
            Assert.Equal("Canine", RxDataHelper.GetRxDataSqlSpecies("Rex (Canine)"));
            Assert.Equal("UNKNOWN", RxDataHelper.GetRxDataSqlSpecies("Rex"));
        }

        [Fact]
        public void PioneerRx_species_comes_from_parentheses_in_the_first_name_else_from_the_species()
        {
            Assert.Equal("CANINE", PioneerRxHelper.GetPioneerRxSpecies("REX (CANINE)", "IGNORED"));
            Assert.Equal("CANINE", PioneerRxHelper.GetPioneerRxSpecies("REX", "(CANINE)"));
            Assert.Equal("FELINE", PioneerRxHelper.GetPioneerRxSpecies("TABBY", " FELINE "));
            // The parentheses and the dash are removed, while the space between the groups is
            // kept.
            Assert.Equal("512 5550101", "(512) 555-0101".StripSpecialCharacters());
        }

        [Fact]
        public void Database_dates_keep_today_at_any_time_and_drop_placeholders()
        {
            var thisMorning = DateTime.Today.AddHours(9);

            Assert.Equal(thisMorning, ((object)thisMorning).ConvertToDate());
            // Tomorrow is dropped, yet today at 09:00 is kept even when the test runs before nine.
            // The cut-off is therefore the end of today, not the current time.
            Assert.Null(((object)DateTime.Today.AddDays(1)).ConvertToDate());
            Assert.Null(((object)new DateTime(1799, 12, 31)).ConvertToDate());
        }

        [Fact]
        public void Fills_of_one_patient_with_the_same_allergies_match_in_a_set()
        {
            var fills = new HashSet<RxFillTransaction>
            {
                new RxFillTransaction { RxFillId = 1, PatientId = 7 },
                new RxFillTransaction { RxFillId = 2, PatientId = 7 },
                new RxFillTransaction { RxFillId = 3, PatientId = 7, PatAllergies = "SULFA" },
            };

            // Fills 1 and 2 differ only in RxFillId and collapse into one set entry, while fill
            // 3's allergy text keeps it apart. Equality therefore does not rest on the fill id.
            Assert.Equal(2, fills.Count);
        }
    }
}
