/*
 * Provides the application-level hookup, whose modules come from the subfolders of the shared app
 * hookup folder. Whether its macros run is decided once, at construction, by
 * Module1.ShouldRunMacros. Modules are built lazily through InitializeModules and disposed in
 * FinalizeInstance before the base class frees its native hookup data.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MacroHookup
{
    public class AppHookup : Hookup
    {
        #region Properties
        public override bool IsApp
        {
            get { return true; }
        }
        #endregion
        #region Initialization
        public AppHookup(object hostObject, string hookupFolder)
            : base(hostObject, hookupFolder)
        {
            m_isEnabled = Module1.ShouldRunMacros();
        }
        #endregion
        #region IDisposable Members
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Both disposal paths release the modules first and then let Hookup.Dispose
                    // free the native hookup data; the finally block still runs the base step when
                    // a module's Dispose throws.
                    DestroyInstance();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                FinalizeInstance();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }
        #endregion
        #region Methods
        internal override void InitializeModules()
        {
            // The flag is set before the folder check, so a missing folder leaves an empty but
            // initialized hookup that HasModules and GetHookup will not try to build again.
            m_areModulesInitialized = true;
            if (!Directory.Exists(m_hookupFolder))
            {
                return;
            }
            DirectoryInfo[] rDirs = new DirectoryInfo(m_hookupFolder).GetDirectories();
            for (int i = 0; i < rDirs.Length; i++)
            {
                DirectoryInfo di = rDirs[i];
                Module module = new Module(this, di.Name);
                m_dicModules.Add(module.ModuleName, module);
            }
        }
        #endregion
        internal override unsafe ADocument* getADocument()
        {
            return Module1.getADocument();
        }

        private void FinalizeInstance()
        {
            foreach (Module i in m_dicModules.Values)
            {
                if (i != null)
                {
                    i.Dispose();
                }
            }
        }
    }
}
