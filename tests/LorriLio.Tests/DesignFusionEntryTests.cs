/*
 * Runs DesignFusionEntry.Main with argument arrays, then checks the console text it prints and the
 * files it leaves behind. The constructor gives each test a fresh temporary working folder, so a
 * part or cube written by one test cannot reach another. The part is created empty because opening
 * only needs the file to exist, and the saved cube is read back as text lines.
 */
using System;
using System.IO;
using Xunit;

namespace LorriLio.Tests
{
    public class DesignFusionEntryTests
    {
        // The paths that Plugin.cs names are file names in the working folder on Linux
        private const string PartFile = "H:\\开发\\download\\wheel lock nut.SLDPRT";
        private const string CubeFile = "H:\\Cube.sldprt";

        public DesignFusionEntryTests()
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        }

        private static string Run(params string[] args)
        {
            StringWriter output = new StringWriter();
            // The console writer is replaced for the whole process and never restored, so each run
            // captures only output written after this call.
            Console.SetOut(output);
            DesignFusionEntry.Main(args);
            return output.ToString().Trim();
        }

        [Fact]
        public void CreateCubeSavesTheCubeAndPrintsSuccess()
        {
            File.WriteAllText(PartFile, "");

            Assert.Equal("{\"Status\":\"Success\",\"Data\":{\"Message\":\"Cube created successfully.\"}}",
                Run("-t", "solidworks", "-m", "create-cube"));
            string cube = File.ReadAllText(CubeFile);
            Assert.Contains("CenterRectangle (0, 0, 0) (0.1, 0.1, 0)", cube);
            Assert.Contains("Extrusion depth 0.1", cube);
        }

        [Fact]
        public void CreateCubeWithoutThePartPrintsAnEmptyResult()
        {
            // With no part file, opening gives no document, yet Main still prints a result with
            // null Status and Data and saves no cube.
            Assert.Equal("{\"Status\":null,\"Data\":null}", Run("-t", "solidworks", "-m", "create-cube"));
            Assert.False(File.Exists(CubeFile));
        }

        [Fact]
        public void BadCommandLinesPrintTheirMessages()
        {
            Assert.StartsWith("Invalid command line arguments.", Run("-t", "solidworks"));
            Assert.Equal("Invalid tool type.", Run("-t", "catia", "-m", "create-cube"));
            Assert.Equal("Invalid method name for SolidWorks.", Run("-t", "solidworks", "-m", "create-sphere"));
        }
    }
}
