// Stand-in for the third-party thread pool that the library imports as namespace ThreadManagement,
// which no package registry serves. A small working pool on System.Threading with only the members
// the library calls: queue a work item, cancel it (aborting it when it runs), start, and an event
// raised when a worker thread ends after staying idle.
using System.Collections.Generic;
using System.Threading;

namespace ThreadManagement
{
    public delegate void Action();

    public delegate void ThreadTerminationHandler();

    public interface IWorkItemResult
    {
        bool Cancel(bool abortExecution);
    }

    public class ThreadPoolStartInfo
    {
        public bool DisposeOfStateObjects { get; set; }
        public int IdleTimeout { get; set; } = 60000;
        public int MinWorkerThreads { get; set; }
        public int MaxWorkerThreads { get; set; } = 25;
        public string PerformanceCounterInstanceName { get; set; }
    }

    public class ThreadPool
    {
        private class WorkItem : IWorkItemResult
        {
            internal Action Callback;
            internal Thread Worker;
            // 0 queued, 1 running, 2 done, 3 cancelled. The worker takes no lock while an abort
            // may be on its way: Mono's Environment.Exit never returns while an aborted thread
            // waits for a lock.
            internal int State;

            public bool Cancel(bool abortExecution)
            {
                if (Interlocked.CompareExchange(ref State, 3, 0) == 0) return true;
                if (!abortExecution || Interlocked.CompareExchange(ref State, 3, 1) != 1) return false;
                Worker.Abort();
                return true;
            }
        }

        private readonly ThreadPoolStartInfo startInfo;
        private readonly Queue<WorkItem> queue = new Queue<WorkItem>();
        // One count a queued item. Idle threads wait on it rather than on the queue's monitor:
        // Mono's Environment.Exit never returns while two threads wait in Monitor.Wait.
        private readonly Semaphore waiting = new Semaphore(0, int.MaxValue);
        private int threads;
        private int idleThreads;

        public event ThreadTerminationHandler OnThreadTermination;

        public ThreadPool(ThreadPoolStartInfo startInfo)
        {
            this.startInfo = startInfo;
        }

        /// <summary>The pool runs work as soon as it is queued, so starting has nothing left to do.</summary>
        public void Start()
        {
        }

        public IWorkItemResult QueueWorkItem(Action callback)
        {
            WorkItem item = new WorkItem { Callback = callback };
            lock (queue)
            {
                queue.Enqueue(item);
                // A woken idle thread counts as idle until it takes its item, so a new thread is
                // started whenever more items wait than idle threads can take.
                if (queue.Count > idleThreads && threads < startInfo.MaxWorkerThreads)
                {
                    threads++;
                    new Thread(Work) { IsBackground = true, Name = "ThreadManagement.ThreadPool" }.Start();
                }
            }
            waiting.Release();
            return item;
        }

        private void Work()
        {
            while (true)
            {
                WorkItem item;
                lock (queue)
                {
                    idleThreads++;
                }
                bool signalled = waiting.WaitOne(startInfo.IdleTimeout);
                lock (queue)
                {
                    idleThreads--;
                    if (!signalled)
                    {
                        if (queue.Count > 0 || threads <= startInfo.MinWorkerThreads) continue;
                        threads--;
                        OnThreadTermination?.Invoke();
                        return;
                    }
                    item = queue.Dequeue();
                }
                try
                {
                    item.Worker = Thread.CurrentThread;
                    if (Interlocked.CompareExchange(ref item.State, 1, 0) != 0) continue;
                    try
                    {
                        item.Callback();
                    }
                    catch
                    {
                    }
                    // Cancelled as the callback ended: the abort is waited for here.
                    if (Interlocked.CompareExchange(ref item.State, 2, 1) != 1) Thread.Sleep(Timeout.Infinite);
                }
                catch (ThreadAbortException)
                {
                    // An abort is raised again at the end of every catch and finally. Only the one
                    // that Cancel(true) sent is reset, and the worker takes the next item; any other
                    // (Mono aborts background threads as a program ends) ends the thread.
                    if (item.State == 3) Thread.ResetAbort();
                }
            }
        }
    }
}
