// Tests for 037_FenroTro's Guardant key API: with the stand-in of the native library no key is
// found, whatever the API generation or search mode, and the access codes survive concealment.
using System;
using FenroTro.DaGuardant._0909;
using Xunit;
using Old = FenroTro.DaGuardant.Before_0909.Api;

namespace Enterprise.Tests
{
    public class GuardantTests
    {
        [Fact]
        public void NoKeyIsFound()
        {
            Api.DaGuardantCheckSwitch(true);
            uint id;
            bool isLAN, isRTC;
            Assert.False(Api.GetKeyID(new Api.Conceal(1), new Api.Conceal(2), out id, out isLAN, out isRTC));
            Assert.Equal(0u, id);
            Assert.False(Api.IsPhysicalRemote());
            Assert.Equal(FenroTro.DaDateTime.Api.MinGregorian, Api.GetRTC());
            Assert.False(Old.GetKeyID(new Old.Conceal(3), out id));
        }

        [Fact]
        public void SearchModeChanges()
        {
            Api.SetRemoteMode();
            Assert.Equal("Поиск сетевого ключа", Api.GetCurrentModeDescription);
            Api.SetLocalMode();
            Assert.Equal("Поиск локального ключа", Api.GetCurrentModeDescription);
            uint id;
            Assert.False(Api.GetKeyID(new Api.Conceal(1), new Api.Conceal(2), out id));
        }

        [Fact]
        public void ConcealedCodeComesBack()
        {
            uint code;
            var conceal = new Api.Conceal(0xCAFE1234);
            Api.ConcealToCode(conceal, out code);
            Assert.Equal(0xCAFE1234, code);
            Assert.NotEqual("CAFE1234", conceal.String);
        }
    }
}
