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
            internal bool Cancelled;
            internal bool Done;

            public bool Cancel(bool abortExecution)
            {
                lock (this)
                {
                    if (Done || Cancelled) return false;
                    Cancelled = true;
                    if (Worker != null && abortExecution) Worker.Abort();
                    return Worker == null || abortExecution;
                }
            }
        }

        private readonly ThreadPoolStartInfo startInfo;
        private readonly Queue<WorkItem> queue = new Queue<WorkItem>();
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
                Monitor.Pulse(queue);
                if (queue.Count > idleThreads && threads < startInfo.MaxWorkerThreads)
                {
                    threads++;
                    new Thread(Work) { IsBackground = true, Name = "ThreadManagement.ThreadPool" }.Start();
                }
            }
            return item;
        }

        private void Work()
        {
            while (true)
            {
                WorkItem item;
                lock (queue)
                {
                    while (queue.Count == 0)
                    {
                        idleThreads++;
                        bool signalled = Monitor.Wait(queue, startInfo.IdleTimeout);
                        idleThreads--;
                        if (!signalled && queue.Count == 0 && threads > startInfo.MinWorkerThreads)
                        {
                            threads--;
                            OnThreadTermination?.Invoke();
                            return;
                        }
                    }
                    item = queue.Dequeue();
                }
                try
                {
                    lock (item)
                    {
                        if (item.Cancelled) continue;
                        item.Worker = Thread.CurrentThread;
                    }
                    try
                    {
                        item.Callback();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        lock (item)
                        {
                            item.Done = true;
                            item.Worker = null;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    // An abort is raised again at the end of every catch and finally, until it is
                    // reset here; the worker then takes the next item.
                    Thread.ResetAbort();
                }
            }
        }
    }
}
