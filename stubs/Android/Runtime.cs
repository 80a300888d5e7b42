// Stand-in for Mono.Android's Android.Runtime and the framework's Android.Resource ids, plus the device's
// main (UI) thread: one thread with a posting SynchronizationContext on which async-void work resumes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: InternalsVisibleTo("AndroidHost")]

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public static class ResourceIdManager
    {
        static bool updated;

        // The installed app's assembly; its designer (if any) copies the app's ids into the libraries' Resource classes.
        internal static Assembly AppAssembly { get; set; }

        public static void UpdateIdValues()
        {
            if (updated || AppAssembly == null)
                return;
            updated = true;
            foreach (var type in AppAssembly.GetTypes().Where(t => t.Name == "Resource" && !t.IsNested))
                type.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes)?.Invoke(null, null);
        }
    }

    // The device's main thread: runs posted work one item at a time and counts pending async-void calls.
    internal sealed class UiThread : SynchronizationContext
    {
        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread thread;
        int pending;
        bool busy;

        internal static UiThread Main { get; private set; }
        internal List<Exception> Crashes { get; } = new List<Exception>();

        internal UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
            Main = this;
        }

        internal bool IsCurrent => Thread.CurrentThread == thread;

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent) d(state); else Invoke(() => d(state));
        }

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref pending);
        public override void OperationCompleted() => Interlocked.Decrement(ref pending);

        internal void Enqueue(Action action)
        {
            lock (queue) { queue.Enqueue(action); Monitor.PulseAll(queue); }
        }

        // Runs the action on the main thread and waits for it; an exception it throws is rethrown here.
        internal void Invoke(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Enqueue(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null)
                throw error;
        }

        internal bool Idle
        {
            get { lock (queue) return queue.Count == 0 && !busy && Volatile.Read(ref pending) == 0; }
        }

        // Waits until no posted work and no async-void call is pending (seen twice, a little apart).
        internal bool WaitIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            int quiet = 0;
            while (DateTime.UtcNow < end)
            {
                quiet = Idle ? quiet + 1 : 0;
                if (quiet >= 3)
                    return true;
                Thread.Sleep(15);
            }
            return false;
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action action;
                lock (queue)
                {
                    while (queue.Count == 0)
                        Monitor.Wait(queue);
                    action = queue.Dequeue();
                    busy = true;
                }
                try { action(); }
                catch (Exception ex) { lock (Crashes) Crashes.Add(ex); }
                finally { lock (queue) busy = false; }
            }
        }
    }
}

namespace Android
{
    public sealed class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
            public const int Message = 16908299;
            public const int Progress = 16908301;
            public const int Text1 = 16908308;
            public const int Title = 16908310;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
            public const int Button3 = 16908315;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}
