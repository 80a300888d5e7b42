using System;

namespace TelroTor.Instruments
{
    /// <summary>
    /// Base for classes that release resources; Dispose runs DisposeManagedResources only once.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        private bool disposed;

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                DisposeManagedResources();
            }
        }

        protected abstract void DisposeManagedResources();
    }
}
