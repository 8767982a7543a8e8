using AltaVel.Integration.Helpers;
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
            Assert.Equal("512 5550101", "(512) 555-0101".StripSpecialCharacters());
        }
    }
}
