/*
 * Checks that SQLSchemaManager.ErrorCodeToString turns each listed code into its user-facing
 * message, and that an unlisted code such as -12 falls back to "Error Code: " followed by the
 * number.
 */
using Xunit;

namespace SchemaManager.Tests
{
    public class ErrorCodeTests
    {
        [Theory]
        [InlineData(1, "Success")]
        [InlineData(-2, "Server not found.")]
        [InlineData(-3, "Login failed.")]
        [InlineData(-4, "Login failed. Password has expired.")]
        [InlineData(-19, "Plan not found.")]
        [InlineData(-50, "License is out of compliance.")]
        [InlineData(-12, "Error Code: -12")]
        public void ErrorCodeToString_DescribesTheCodesThatReachUsers(int code, string text)
        {
            Assert.Equal(text, new SQLSchemaManager().ErrorCodeToString(code));
        }
    }
}
