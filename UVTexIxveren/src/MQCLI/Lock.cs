using System;
using System.Threading;

namespace MQCLI
{
    /// <summary>Holds the monitor of an object until disposed: using (new Lock(obj)) { ... }.</summary>
    public sealed class Lock : IDisposable
    {
        object m_target;

        public Lock(object target)
        {
            Monitor.Enter(target);
            m_target = target;
        }

        public void Dispose()
        {
            object target = Interlocked.Exchange(ref m_target, null);
            if (target != null)
                Monitor.Exit(target);
        }
    }
}
