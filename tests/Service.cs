using System.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AltaVel.Integration.Tests
{
    /// <summary>
    /// Creates AltaVelService as the host does, after setting the application settings that
    /// xunit.console under Mono does not read from Tests.dll.config.
    /// </summary>
    public static class Service
    {
        public static AltaVelService For(int pharmacyDataSource)
        {
            var settings = (ApplicationSettingsBase)typeof(AltaVelService).Assembly
                .GetType("AltaVel.Integration.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            settings["PharmacyDataSource"] = pharmacyDataSource;
            settings["Database"] = "/var/lib/firebird/3.0/data/altavel_pk.fdb";
            settings["DataSource"] = "127.0.0.1";
            return new AltaVelService();
        }
    }
}
