/*
 * Loads each DLL in the plug-in folder with Assembly.LoadFrom and keeps its exported concrete
 * classes that implement IPlugIn. It creates each one through its parameterless constructor. The
 * list is built aside and swapped in whole at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using VALRELIO.Contracts;
using log4net;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Finds the test plug-ins: every public IPlugIn class in the assemblies of the PlugIns folder
    /// beside the program, each created once per Refresh.
    /// </summary>
    public class Bootstrapper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly string PlugInsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlugIns");

        /// <summary>
        /// Empty until the first Refresh.
        /// </summary>
        public List<IPlugIn> PlugIns { get; private set; }

        public Bootstrapper()
        {
            PlugIns = new List<IPlugIn>();
        }

        public void Refresh()
        {
            var plugIns = new List<IPlugIn>();
            // Directory.GetFiles throws if the folder is missing, and a load or constructor
            // failure also propagates, leaving PlugIns as it was.
            foreach (var file in Directory.GetFiles(PlugInsFolder, "*.dll"))
            {
                var types = Assembly.LoadFrom(file).GetExportedTypes()
                    .Where(t => typeof(IPlugIn).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
                foreach (var type in types)
                {
                    Log.Info("Plug-in found: " + type.FullName);
                    plugIns.Add((IPlugIn)Activator.CreateInstance(type));
                }
            }
            PlugIns = plugIns;
        }
    }
}
