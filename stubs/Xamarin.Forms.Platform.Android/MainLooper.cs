// Plain stand-in for the Android main looper (the UI thread Xamarin.Forms dispatches to): one dedicated
// thread running a message queue, with a SynchronizationContext so awaits on it resume on it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The app's main (UI) thread: runs posted actions one at a time, in the order they were posted.
    /// </summary>
    public sealed class MainLooper
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;
        private int _running;

        private MainLooper()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        /// <summary>
        /// The looper of the running app, or null before the first start.
        /// </summary>
        public static MainLooper Current { get; private set; }

        /// <summary>
        /// True on the main thread.
        /// </summary>
        public bool IsMainThread => Thread.CurrentThread == _thread;

        /// <summary>
        /// True when nothing is queued or running.
        /// </summary>
        public bool IsIdle => _queue.Count == 0 && Volatile.Read(ref _running) == 0;

        /// <summary>
        /// True once <see cref="Quit"/> was called.
        /// </summary>
        public bool HasQuit => _queue.IsAddingCompleted;

        /// <summary>
        /// Runs on the main thread after each action (the host updates which pages are shown here).
        /// </summary>
        public Action AfterEach { get; set; }

        /// <summary>
        /// Quits the current looper, if any, and starts a new one.
        /// </summary>
        public static MainLooper Start()
        {
            Current?.Quit();
            Current = new MainLooper();
            return Current;
        }

        /// <summary>
        /// Queues an action; actions posted after <see cref="Quit"/> are dropped (false), as on a finished process.
        /// </summary>
        public bool Post(Action action)
        {
            try
            {
                _queue.Add(action);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports an exception the app did not handle on the main thread (Android would stop the app; the
        /// stand-in prints it and keeps the phone running).
        /// </summary>
        public static void ReportCrash(Exception exception)
        {
            Console.WriteLine($"[crash] {exception.GetType().Name}: {exception.Message}");
            Console.Error.WriteLine(exception);
        }

        /// <summary>
        /// Runs a function on the main thread and waits for its result (directly when already on it).
        /// </summary>
        /// <exception cref="TimeoutException">The main thread did not run it in time (the app is not responding).</exception>
        public T Invoke<T>(Func<T> func, TimeSpan timeout)
        {
            if (IsMainThread)
                return func();

            var result = new System.Threading.Tasks.TaskCompletionSource<T>();
            var posted = Post(() =>
            {
                try
                {
                    result.SetResult(func());
                }
                catch (Exception ex)
                {
                    result.SetException(ex);
                }
            });

            if (!posted)
                throw new TimeoutException("The app has stopped.");
            if (!((IAsyncResult)result.Task).AsyncWaitHandle.WaitOne(timeout))
                throw new TimeoutException("The app is not responding (its main thread is busy).");

            return result.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Ends the loop after the action that is running.
        /// </summary>
        public void Quit()
        {
            _queue.CompleteAdding();
        }

        private void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                Volatile.Write(ref _running, 1);
                try
                {
                    action();
                    AfterEach?.Invoke();
                }
                catch (Exception ex)
                {
                    ReportCrash(ex);
                }
                finally
                {
                    Volatile.Write(ref _running, 0);
                }
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly MainLooper _looper;

            public LooperSynchronizationContext(MainLooper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _looper.Invoke(() =>
                {
                    d(state);
                    return true;
                }, Timeout.InfiniteTimeSpan);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
