using System;
using System.IO;
using TeltaZo;
using Xunit;

namespace TeltaZo.Tests
{
    public class SimpleProtectionTests
    {
        [Fact]
        public void LoadOfMissingFileIsNotLicensed()
        {
            var it = SimpleProtection.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic"));
            Assert.NotNull(it);
            Assert.False(it.isOk);
            Assert.False(it.HasModule("any"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("01-02-03-04")]
        public void EmptyOrWrongLengthKeyIsRefused(string key)
        {
            var it = new SimpleProtection { unlockKey = key };
            Assert.False(it.isOk);
        }
    }
}
