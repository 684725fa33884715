/*
 * Runs registered cleanup callbacks when the application domain unloads or the process exits. The
 * static constructor builds one instance, and that instance attaches its own handler to both
 * events. AddHandler pushes callbacks onto the inherited Stack, and the unload handler calls them
 * newest first. One static lock covers both pushing and running, so a registration cannot
 * interleave with an unload pass.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using Microsoft.VisualC;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Because the type is serializable, it keeps the protected (SerializationInfo,
    /// StreamingContext) constructor so the runtime can rebuild an instance when deserializing.
    /// </summary>
    [Serializable]
    class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        public OpenMPWithMultipleAppdomainsException() : base() { }
    }
    //
    // アプリケーションドメインのアンロード、またはプロセスの終了時に登録されたイベント ハンドラーを実行します。
    //
    class ModuleUninitializer : System.Collections.Stack
    {
        static readonly object @lock;
        //
        // _ModuleUninitializer を初期化します。
        //
        [SecurityCritical()]
        static ModuleUninitializer()
        {
            // The lock is created before the singleton, so it already exists by the time anything
            // can reach AddHandler through _ModuleUninitializer.
            @lock = new Object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        internal static ModuleUninitializer _ModuleUninitializer;
        [SecuritySafeCritical()]
        ModuleUninitializer()
        {
            EventHandler SingletonDomainUnloadinitHandler = new EventHandler(SingletonDomainUnload);
            // One delegate serves both events, and neither pass pops the stack, so if both events
            // fire the callbacks run each time.
            System.AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnloadinitHandler;
            System.AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnloadinitHandler;
        }
        //
        // 登録されたハンドラーをスタックの順に呼び出します。
        //
        [PrePrepareMethod(), SecurityCritical()]
        void SingletonDomainUnload(object source, EventArgs arguments)
        {
            var lockTaken = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // lockTaken becomes true only once the monitor is held, so the finally block exits
                // just when the lock was actually taken.
                Monitor.Enter(@lock, ref lockTaken);

                IEnumerator e = GetEnumerator();

                try
                {
                    // Stack enumeration runs from top to bottom, so the handler added last runs
                    // first. An exception from one callback ends the loop and skips the rest,
                    // while the lock is still released.
                    while (e.MoveNext())
                    {
                        EventHandler onUnloadEventHandler = (EventHandler)e.Current;

                        onUnloadEventHandler(source, arguments);
                    }
                }
                finally
                {
                    (e as IDisposable)?.Dispose();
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

        //
        // このモジュールのハンドラーを登録します。
        //
        [SecuritySafeCritical()]
        internal void AddHandler(EventHandler handler)
        {
            var lockTaken = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(@lock, ref lockTaken);

                // Preparing the delegate at registration lets it run inside the constrained region
                // at unload without being compiled at that point.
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
    }
}
