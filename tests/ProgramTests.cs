/*
 * Checks three behaviours: the resource lookup and its fallback to the key, the three-part
 * production version string, and that both data services hand their title to the callback together
 * with a null error.
 */
using System;
using USBConnectorIntegratorETS.Design;
using USBConnectorIntegratorETS.Model;
using USBConnectorIntegratorETS.Utils;
using Xunit;

namespace USBConnectorIntegratorETS.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void GetTranslation_GivesTheResourceOfAKeyAndGivesBackAKeyWithoutOne()
        {
            Assert.Equal("Version", Localization.GetTranslation("Version"));
            Assert.Equal("SERVICE-AND-SUPPORT", Localization.GetTranslation("ServiceAndSupport"));
            // A key that has no resource comes back unchanged, as GetTranslation returns the key
            // when GetString gives null.
            Assert.Equal("TaldaLor ETS Integrator", Localization.GetTranslation("TaldaLor ETS Integrator"));
        }

        [Fact]
        public void GetProductionVersion_DropsTheLastPartOfTheProductVersion()
        {
            Assert.Equal("1.0.0", VersionUtil.GetProductionVersion());
        }

        [Theory]
        [InlineData(typeof(DataService), "Welcome to MVVM Light")]
        [InlineData(typeof(DesignDataService), "Welcome to MVVM Light [design]")]
        public void GetData_HandsTheTitleToTheCallbackWithANullError(Type serviceType, string title)
        {
            var service = (IDataService)Activator.CreateInstance(serviceType);
            DataItem item = null;
            // Starts non-null, so the Assert.Null below passes only if the callback actually ran
            // and overwrote it.
            Exception error = new Exception();

            service.GetData((i, e) => { item = i; error = e; });

            Assert.Equal(title, item.Title);
            Assert.Null(error);
        }
    }
}
