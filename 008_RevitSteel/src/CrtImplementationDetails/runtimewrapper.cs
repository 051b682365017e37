/*
 * Exception types report a C++ module that failed to load, and one of them carries both the
 * primary failure and a nested exception raised while handling it. ModuleUninitializer is a
 * process-wide singleton stack of EventHandler callbacks. Callers push handlers with AddHandler.
 * When the application domain unloads or the process exits, it runs each handler under one shared
 * static lock. That same lock also serialises AddHandler, so a handler cannot be pushed while the
 * stack is being enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
        public ModuleLoadException(string message) : base(message)
        {
        }
    }
    
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders are, in order: exception type, message, primary (inner) exception text and
        /// nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception _nested_exception;
        
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one GetObjectData writes, or deserialization fails to find
            // the nested exception.
            this.NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
        }
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }
        
        public Exception NestedException
        {
            get
            {
                return this._nested_exception;
            }
            set
            {
                this._nested_exception = value;
            }
        }
        
        /// <summary>
        /// Every missing part is replaced by an empty string before formatting, so a null message,
        /// inner or nested exception still yields the full framed layout.
        /// </summary>
        public override string ToString()
        {
            object[] args;
            string str2;
            string innerException;
            if (this.InnerException != null)
            {
                innerException = this.InnerException.ToString();
            }
            else
            {
                innerException = string.Empty;
            }
            if (this.NestedException != null)
            {
                str2 = this.NestedException.ToString();
            }
            else
            {
                str2 = string.Empty;
            }
            args = new object[4];
            args[0] = base.GetType();
            string message;
            if (base.Message != null)
            {
                message = base.Message;
            }
            else
            {
                message = string.Empty;
            }
            args[1] = message;
            string primary;
            if (innerException != null)
            {
                primary = innerException;
            }
            else
            {
                primary = string.Empty;
            }
            args[2] = primary;
            string nested;
            if (str2 != null)
            {
                nested = str2;
            }
            else
            {
                nested = string.Empty;
            }
            args[3] = nested;
            return string.Format(formatString, args);
        }
        
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stores the nested exception under the key that the serialization constructor reads
            // back.
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }
    }    
    /// <summary>
    /// Deriving from Stack makes enumeration run from the top, so the handler added last is invoked
    /// first at unload.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        // Fields
        private static object @lock = new object();
        /// <summary>
        /// Created once by the static constructor, which also hooks the unload events through the
        /// private constructor.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        // Methods
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try/finally as a constrained execution region, so the lock
            // release in finally runs even under thread aborts or out-of-memory conditions.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // Passing lockTaken by reference lets finally release the monitor only if Enter
                // actually acquired it.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time so it can be called from the constrained
                // unload path without JIT work at that point.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            // One handler serves both events, so the registered callbacks run on domain unload as
            // well as on process exit.
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical, PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Handlers run while the lock is held, so any AddHandler call on another thread
                // waits until they finish.
                IEnumerator enumerator = base.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    // Mirrors what foreach does: the enumerator is disposed only if it implements
                    // IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
