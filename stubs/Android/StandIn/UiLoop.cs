// Stands in for Android's main Looper: one UI thread with a first-in-first-out queue and its SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace StandIn
{
    internal sealed class UiLoop : SynchronizationContext
    {
        private readonly Queue<Action> m_queue = new Queue<Action>();
        private readonly Thread m_thread;
        private bool m_stopping;
        private bool m_busy;
        private long m_lastRun = Environment.TickCount64;
        private readonly AppWorkScheduler m_appWork = new AppWorkScheduler();

        public UiLoop()
        {
            m_thread = new Thread(Run) { IsBackground = true, Name = "UI thread" };
            m_thread.Start();
        }

        public bool IsUiThread
        {
            get { return Thread.CurrentThread == m_thread; }
        }

        public void Enqueue(Action action)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(action);
                Monitor.Pulse(m_queue);
            }
        }

        public void PostDelayed(Action action, long delayMillis)
        {
            Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(t => Enqueue(action));
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is rethrown here.</summary>
        public void Invoke(Action action)
        {
            if (IsUiThread)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Enqueue(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            error?.Throw();
        }

        /// <summary>True when nothing is queued or running, no background task the app started is running,
        /// and nothing has run for quietMillis.</summary>
        public bool IsQuiet(int quietMillis)
        {
            lock (m_queue)
            {
                return m_queue.Count == 0 && !m_busy && m_appWork.Idle && Environment.TickCount64 - m_lastRun >= quietMillis;
            }
        }

        public void Stop()
        {
            lock (m_queue)
            {
                m_stopping = true;
                Monitor.Pulse(m_queue);
            }
            if (!IsUiThread)
            {
                m_thread.Join();
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Enqueue(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Invoke(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        private void Run()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action action;
                lock (m_queue)
                {
                    while (m_queue.Count == 0 && !m_stopping)
                    {
                        Monitor.Wait(m_queue);
                    }
                    if (m_stopping)
                    {
                        return;
                    }
                    action = m_queue.Dequeue();
                    m_busy = true;
                }
                // Run as a task of m_appWork, so that Task.Factory.StartNew in app code (which takes
                // TaskScheduler.Current) goes to the pool through it and is counted.
                Task task = new Task(action);
                task.RunSynchronously(m_appWork);
                // An action that throws is only written to standard error and the loop goes on to
                // the next one, whereas on Android an uncaught exception on the main thread ends
                // the app.
                if (task.IsFaulted)
                {
                    Console.Error.WriteLine("[stand-in] uncaught on the UI thread: " + task.Exception.InnerException);
                }
                lock (m_queue)
                {
                    m_busy = false;
                    m_lastRun = Environment.TickCount64;
                }
            }
        }

        /// <summary>Runs tasks on the thread pool as the default scheduler does, counting the running ones.</summary>
        private sealed class AppWorkScheduler : TaskScheduler
        {
            private int m_running;

            public bool Idle
            {
                get { return Volatile.Read(ref m_running) == 0; }
            }

            protected override void QueueTask(Task task)
            {
                Interlocked.Increment(ref m_running);
                ThreadPool.UnsafeQueueUserWorkItem(_ =>
                {
                    try
                    {
                        TryExecuteTask(task);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref m_running);
                    }
                }, null);
            }

            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
            {
                return TryExecuteTask(task);
            }

            protected override IEnumerable<Task> GetScheduledTasks()
            {
                return null;
            }
        }
    }
}
