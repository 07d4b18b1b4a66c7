// Stand-in for Android's main thread and its Looper: one thread runs the posted work (await
// continuations, Device.BeginInvokeOnMainThread, Device.StartTimer) one item at a time.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Launcher
{
    internal sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly int thread = Environment.CurrentManagedThreadId;

        /// <summary>Runs after each item (the screen sends Appearing / Disappearing there).</summary>
        public Action Idle;

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == thread)
            {
                d(state);
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                }, null);
                done.Wait();
            }
            error?.Throw();
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs one item, waiting for it at most timeoutMs; false when none came.</summary>
        public bool RunOne(int timeoutMs)
        {
            if (!queue.TryTake(out var item, timeoutMs))
            {
                return false;
            }
            try
            {
                item.Item1(item.Item2);
                Idle?.Invoke();
            }
            catch (Exception e)
            {
                Crash(e);
            }
            return true;
        }

        /// <summary>On a phone this would end the app; here it is reported (stack trace on stderr) and the phone goes on.</summary>
        public static void Crash(Exception e)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Program.Say("[crash] " + e.GetType().Name + ": " + e.Message);
            Console.Error.WriteLine(e);
        }

        public void RunFor(TimeSpan span)
        {
            var end = DateTime.UtcNow + span;
            for (var left = end - DateTime.UtcNow; left > TimeSpan.Zero; left = end - DateTime.UtcNow)
            {
                RunOne((int)Math.Ceiling(left.TotalMilliseconds));
            }
        }

        /// <summary>Runs until nothing has come for half a second (at most 5 s): the screen has settled.</summary>
        public void Settle()
        {
            Idle?.Invoke();
            var end = DateTime.UtcNow.AddSeconds(5);
            while (DateTime.UtcNow < end && RunOne(500))
            {
            }
        }
    }
}
