/*
 * Checks DetermineUserTypeLevel's mapping of user types to levels: user 1, poweruser 10, admin
 * 100.
 */
using Xunit;

namespace FieldServiceTool.Tests
{
    public class SQLConnectionConstantsTests
    {
        [Fact]
        public void UserTypesGiveTheirLevelsAndAnUnknownTypeIsRefused()
        {
            Ui.Run(() =>
            {
                SQLConnectionConstants constants = new SQLConnectionConstants();
                Assert.Equal(1, constants.DetermineUserTypeLevel("user"));
                Assert.Equal(10, constants.DetermineUserTypeLevel("poweruser"));
                Assert.Equal(100, constants.DetermineUserTypeLevel("admin"));
                Assert.Empty(Ui.Messages);
                // An unknown type such as guest still returns 1, the user level, but also raises
                // the error message.
                Assert.Equal(1, constants.DetermineUserTypeLevel("guest"));
                Assert.Equal(new[] { "Error Unknown ParameterList Access Type" }, Ui.Messages);
            });
        }
    }
}
