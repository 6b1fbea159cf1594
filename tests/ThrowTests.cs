/*
 * Checks that Throw.ForNullItem raises ArgumentNullException for a null array, a plain
 * ArgumentException for a null element, and nothing when every element is set.
 */
using System;
using Xunit;

namespace Agilent.B1500.Test.Operation.PrimitiveTest.Tests
{
    public class ThrowTests
    {
        [Fact]
        public void NullArrayAndNullItemAreToldApart()
        {
            Assert.Throws<ArgumentNullException>(() => Throw.ForNullItem(null));
            var e = Assert.Throws<ArgumentException>(() => Throw.ForNullItem(new object[] { 1, null }));
            Assert.IsNotType<ArgumentNullException>(e);
            Throw.ForNullItem(new object[] { 1, "a" });
        }
    }
}
