/*
 * Checks two library rules directly, with no phone or backend. The first is how a sign-in UPN
 * becomes an e-mail address. The second is what makes two check-in responses equal.
 */
using System;
using TalveNex.TimeManagerApp.Library.Helpers;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using Xunit;

namespace TimeManager.Tests
{
    public class LibraryRulesTests
    {
        [Fact]
        public void TransformUpnToEmail_keeps_the_name_lowercased_on_the_company_domain()
        {
            // The part before @ is lowercased and put on a different domain.
            Assert.Equal("jan.jansen@company.example", UserHelpers.TransformUpnToEmail("Jan.Jansen@tenant.onmicrosoft.com"));
            Assert.Throws<ArgumentNullException>(() => UserHelpers.TransformUpnToEmail(null));
            // Input without an @ throws ArgumentOutOfRangeException, while null throws
            // ArgumentNullException.
            Assert.Throws<ArgumentOutOfRangeException>(() => UserHelpers.TransformUpnToEmail("no-at-sign"));
        }

        [Fact]
        public void CheckInItemResponse_equality_compares_instants_and_ids()
        {
            var at = new DateTimeOffset(2026, 12, 1, 8, 0, 0, TimeSpan.Zero);
            var a = new CheckInItemResponse { CheckInId = "A", CheckedInAt = at, CheckInDeviceTime = at };
            // This is the same instant written with a one-hour offset; it must be equal and give
            // the same hash code.
            var b = new CheckInItemResponse { CheckInId = "A", CheckedInAt = at.ToOffset(TimeSpan.FromHours(1)), CheckInDeviceTime = at };
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // The id comparison is case-sensitive: "a" differs from "A".
            Assert.NotEqual(a, new CheckInItemResponse { CheckInId = "a", CheckedInAt = at, CheckInDeviceTime = at });
            // Setting CheckedOutAt alone makes the responses unequal.
            Assert.NotEqual(a, new CheckInItemResponse { CheckInId = "A", CheckedInAt = at, CheckInDeviceTime = at, CheckedOutAt = at });
        }
    }
}
