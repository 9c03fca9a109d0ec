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
            // A fresh GUID name in the temp folder gives a path no file has.
            var it = SimpleProtection.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic"));
            Assert.False(it.isOk);
            Assert.False(it.HasModule("any"));
        }

        [Fact]
        public void WrongLengthKeyIsRefused()
        {
            // Four bytes: the key length alone must make the check fail.
            var it = new SimpleProtection { unlockKey = "01-02-03-04" };
            Assert.False(it.isOk);
        }
    }
}
