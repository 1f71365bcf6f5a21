/*
 * Tests that the generated Settings class reads the web service address from the running program's
 * config file, and falls back to its built-in default when the file sets none. ReadAddress emits a
 * tiny executable whose Main only calls SettingsProgram.RecordAddress and saves it beside the
 * given config. It runs that executable in a new AppDomain and reads back the address that
 * RecordAddress stored as domain data.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Settings reads the config file of the program that runs, which Mono finds from the
        /// entry assembly. Each case therefore writes a one-line program next to the given config
        /// file and runs it in an AppDomain of its own.
        /// </summary>
        private static string ReadAddress(string config)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // AssemblyBuilderAccess.Save lets the dynamic assembly be written into folder as a
            // real .exe file.
            AssemblyBuilder program = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SettingsProgram"), AssemblyBuilderAccess.Save, folder);
            TypeBuilder type = program.DefineDynamicModule("SettingsProgram", "SettingsProgram.exe").DefineType("Program");
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            // Main's body is one call to RecordAddress followed by a return. SettingsProgram lives
            // in this test assembly, which the new domain loads from its ApplicationBase.
            il.Emit(OpCodes.Call, typeof(SettingsProgram).GetMethod("RecordAddress"));
            il.Emit(OpCodes.Ret);
            type.CreateType();
            program.SetEntryPoint(main);
            program.Save("SettingsProgram.exe");
            File.WriteAllText(Path.Combine(folder, "SettingsProgram.exe.config"), config);

            AppDomainSetup setup = new AppDomainSetup();
            // The new domain's base is the test directory, so the test and settings assemblies
            // resolve there. ExecuteAssembly makes the emitted exe the entry assembly, whose
            // config is the one read.
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("SettingsProgram", null, setup);
            try
            {
                domain.ExecuteAssembly(Path.Combine(folder, "SettingsProgram.exe"));
                // The value is read before the finally block unloads the domain, after which its
                // data is gone.
                return (string)domain.GetData("address");
            }
            finally
            {
                // The domain is unloaded before the folder is deleted, because the exe ran from
                // that folder.
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WebServiceAddressComesFromTheConfigFile()
        {
            string config =
                "<configuration><configSections>" +
                "<sectionGroup name='applicationSettings' type='System.Configuration.ApplicationSettingsGroup, System'>" +
                "<section name='BackgroudWorkService.Properties.Settings' type='System.Configuration.ClientSettingsSection, System' />" +
                "</sectionGroup></configSections><applicationSettings><BackgroudWorkService.Properties.Settings>" +
                "<setting name='BackgroudWorkService_com_kingdee_kdtsplatform_OnlineWebService' serializeAs='String'>" +
                "<value>http://localhost/OnlineWebService.asmx</value></setting>" +
                "</BackgroudWorkService.Properties.Settings></applicationSettings></configuration>";

            Assert.Equal("http://localhost/OnlineWebService.asmx", ReadAddress(config));
        }

        [Fact]
        public void WebServiceAddressFallsBackToTheDefaultWhenTheFileSetsNone()
        {
            // An empty configuration element has no applicationSettings, so the default compiled
            // into Settings is returned.
            Assert.Equal("http://serviceplatform.example/k3serviceplatform/WS/OnlineWebService.asmx", ReadAddress("<configuration />"));
        }
    }

    public static class SettingsProgram
    {
        public static void RecordAddress()
        {
            AppDomain.CurrentDomain.SetData("address",
                BackgroudWorkService.Properties.Settings.Default.BackgroudWorkService_com_kingdee_kdtsplatform_OnlineWebService);
        }
    }
}
