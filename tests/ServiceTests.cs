/*
 * Checks the service-level answers, its version string and data source name, and what happens when
 * the configured source number maps to no repository.
 */
using System.Reflection;
using Xunit;

namespace AltaVel.Integration.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void GetWebServiceVersion_gives_the_assembly_version_in_three_parts()
        {
            var version = typeof(AltaVelService).Assembly.GetName().Version;

            // Only major, minor and build are expected; the revision part of the assembly version
            // is dropped.
            Assert.Equal($"{version.Major}.{version.Minor}.{version.Build}", Service.For(2).GetWebServiceVersion());
        }

        [Theory]
        [InlineData(1, "PK")]
        [InlineData(2, "PioneerRx")]
        [InlineData(3, "RXData")]
        public void GetPharmacyDatasource_names_the_configured_source(int setting, string name)
        {
            Assert.Equal(name, Service.For(setting).GetPharmacyDatasource());
        }

        [Fact]
        public void An_unknown_data_source_faults_where_a_repository_is_needed_and_gives_null_lookups()
        {
            var service = Service.For(0);

            // A call that needs a repository raises a FaultException, while the doctor lookup
            // below returns null.
            Assert.Throws<System.ServiceModel.FaultException>(() => service.GetRxFillTransactionById(1));
            Assert.Null(service.GetDoctor(1, System.Guid.Empty));
        }
    }
}
