// Written here from the driver's callers: the shared class library is not in this repository.
using System;
using System.Threading;

namespace MYLibrary.Helpers
{
    /// <summary>
    /// An external lock that a host may share among devices: take it with
    /// <c>using (locker.Lock()) { ... }</c>, and the end of the block releases it.
    /// </summary>
    public class LockWithDisposeHelper
    {
        public IDisposable Lock()
        {
            Monitor.Enter(this);
            return new Releaser(this);
        }

        private class Releaser : IDisposable
        {
            private readonly object locker_;

            public Releaser(object locker)
            {
                locker_ = locker;
            }

            public void Dispose()
            {
                Monitor.Exit(locker_);
            }
        }
    }
}
