/*
 * Checks that FormMain.CheckVer1_1_1_15404_Over returns 1 for a version at or above 1.1.1.15404
 * and 0 below it.
 */
using InstallTool;
using Xunit;

namespace InstallTool.Tests
{
    public class RuleTests
    {
        [Fact]
        public void FirmwareVersionPicksTheLaterTableAtAndAbove_1_1_1_15404()
        {
            Assert.Equal(0, FormMain.CheckVer1_1_1_15404_Over("UNIT-STANDIN Ver.1.1.1.15403"));
            Assert.Equal(1, FormMain.CheckVer1_1_1_15404_Over("UNIT-STANDIN Ver.1.1.1.15404"));
            Assert.Equal(1, FormMain.CheckVer1_1_1_15404_Over("UNIT-STANDIN Ver.1.2.0.0"));
            // A larger build number does not make up for a lower third part.
            Assert.Equal(0, FormMain.CheckVer1_1_1_15404_Over("UNIT-STANDIN Ver.1.1.0.20000"));
            // A string with nothing before "Ver." gives 0 even at the threshold.
            Assert.Equal(0, FormMain.CheckVer1_1_1_15404_Over("Ver.1.1.1.15404"));
        }
    }
}
