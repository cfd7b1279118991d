/*
 * Checks that, with no key found, the licence service reports the HASPNOTFOUND status, no active
 * users and no modules, and that module validation faults on invoke.
 */
using System.ServiceModel;
using DORBETRA.Elrerio.HaspAPI;
using Xunit;

namespace Tests.Small
{
    public class LicenceTests
    {
        [Fact]
        public void Licence_service_refuses_when_no_key_is_found()
        {
            var service = new HaspApiService();
            Assert.False(service.CheckHaspKey());
            Assert.Equal("HASPNOTFOUND", service.HaspStatus());
            Assert.Equal(0, service.GetHaspActiveUsers(HaspUser.FA));
            Assert.Empty(service.GetModules());
        }

        [Fact]
        public void Module_check_faults_every_call_without_a_key()
        {
            var invoker = new HLAPI2.ModuleValidation(null, HLAPI2.Modulo.Default);
            object[] outputs;
            // Invoke gets no instance and empty inputs; only the fault's exact message is checked,
            // never the outputs.
            var fault = Assert.Throws<FaultException>(() => invoker.Invoke(null, new object[0], out outputs));
            Assert.Equal("NOT VALID", fault.Message);
        }
    }
}
