using System;
using System.IO;
using System.Runtime.CompilerServices;
using AI;
using VALRELIO.Contracts.Resources;
using Xunit;

namespace Tests.AI
{
    /// <summary>
    /// Points AI's data folders at a fresh temp folder holding a copy of the shipped AI_Groups.sdf;
    /// the AI tests share it, one at a time.
    /// </summary>
    public sealed class AIFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "AITests_" + Guid.NewGuid().ToString("N"));
        // Closing the main window writes the uninstall code, and AI's start its common folder, to
        // fixed paths: put back afterwards.
        private static readonly string UninstallCodeFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AI_UninstallCode.txt");
        private static readonly string CommonFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Assessment Suite");
        private readonly string _uninstallCode = File.Exists(UninstallCodeFile) ? File.ReadAllText(UninstallCodeFile) : null;
        private readonly bool _hadCommonFolder = Directory.Exists(CommonFolder);

        public AIFixture()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(AIPatientsDB).Assembly.CodeBase).LocalPath), "AI_Groups.sdf"),
                      Path.Combine(Folder, "AI_Groups.sdf"));
            StringConstants.AICommonPath = Folder;
            AIPatientsDB.connectionString = string.Format("Data Source = {0}\\AI_Patients.sdf; Password = x;", Folder);
            AIPatientsDB.databasePath = Folder + "\\AI_Patients.sdf";
        }

        public static string DataDir([CallerFilePath] string sourceFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(sourceFile), "Data");
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
            if (_uninstallCode == null)
                File.Delete(UninstallCodeFile);
            else
                File.WriteAllText(UninstallCodeFile, _uninstallCode);
            if (!_hadCommonFolder && Directory.Exists(CommonFolder))
                Directory.Delete(CommonFolder, true);
        }
    }

    // Message boxes of two threads at once hang Mono's Windows Forms: these run alone.
    [CollectionDefinition("AI", DisableParallelization = true)]
    public class AICollection : ICollectionFixture<AIFixture> { }
}
