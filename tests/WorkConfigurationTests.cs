/*
 * Tests how the workConfiguration section reads its works list. Each test writes a small config
 * file, opens it through a file map and checks the WorkElementCollection it returns. The tests
 * cover reading by position and by WorkClass, attribute defaults, the ExecuteDueTime attribute
 * name, lookups of unknown classes and duplicate entries.
 */
using System;
using System.Configuration;
using System.IO;
using BackgroudWorkService;
using Xunit;

namespace Tests
{
    public class WorkConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty temp file,
        /// which Dispose deletes afterwards.
        /// </summary>
        private readonly string configFile = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(configFile);
        }

        private WorkElementCollection ReadWorks(string works)
        {
            // The configSections entry must come first and name the WorkConfiguration type, or
            // GetSection cannot build the section from the works fragment.
            File.WriteAllText(configFile,
                "<configuration><configSections>" +
                "<section name='workConfiguration' type='BackgroudWorkService.WorkConfiguration, BackgroudWorkService' />" +
                "</configSections><workConfiguration><works>" + works + "</works></workConfiguration></configuration>");
            // The file map makes ConfigurationManager open the temp file instead of the test
            // host's own config.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = configFile;
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            return ((WorkConfiguration)configuration.GetSection("workConfiguration")).Works;
        }

        [Fact]
        public void ReadsTheWorksInOrderByIndexAndByClass()
        {
            WorkElementCollection works = ReadWorks(
                "<work WorkClass='A.First' WorkAssembly='A' ExecuteInterval='1000' ExecuteDueTime='7' />" +
                "<work WorkClass='B.Second' WorkAssembly='B' ExecuteInterval='2000' ExecuteDueTime='8' />");

            Assert.Equal(2, works.Count);
            Assert.Equal("A.First", works[0].WorkClass);
            Assert.Equal("B.Second", works[1].WorkClass);
            WorkElement second = works["B.Second"];
            Assert.Equal("B", second.WorkAssembly);
            Assert.Equal(2000, second.ExecuteInterval);
            Assert.Equal(8, second.DueTime);
        }

        [Fact]
        public void LeftOutAttributesTakeTheirDefaults()
        {
            WorkElement work = ReadWorks("<work WorkClass='A.First' />")[0];

            Assert.Equal("BackgroudWorkService", work.WorkAssembly);
            Assert.Equal(Int32.MaxValue, work.ExecuteInterval);
            Assert.Equal(5, work.DueTime);
        }

        [Fact]
        public void DueTimeIsReadFromTheAttributeExecuteDueTime()
        {
            Assert.Equal(9, ReadWorks("<work WorkClass='A.First' ExecuteDueTime='9' />")[0].DueTime);
            // An attribute spelled DueTime is not recognised and makes the read throw, so the
            // DueTime property takes its value only from ExecuteDueTime.
            Assert.Throws<ConfigurationErrorsException>(() => ReadWorks("<work WorkClass='A.First' DueTime='9' />"));
        }

        [Fact]
        public void LookingUpAClassThatIsNotListedGivesNull()
        {
            // The string indexer gives null for an unlisted class instead of throwing.
            Assert.Null(ReadWorks("<work WorkClass='A.First' />")["A.Missing"]);
        }

        [Fact]
        public void TwoEntriesWithTheSameWorkClassAreRefused()
        {
            // The read throws even though the WorkAssembly values differ, so WorkClass alone
            // identifies an entry.
            Assert.Throws<ConfigurationErrorsException>(() => ReadWorks(
                "<work WorkClass='A.Same' WorkAssembly='A' />" +
                "<work WorkClass='A.Same' WorkAssembly='B' />"));
        }
    }
}
