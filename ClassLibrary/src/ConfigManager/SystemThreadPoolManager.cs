/*
 * Creates, configures and starts one process-wide pool from the ThreadManagement library. It
 * exposes the pool through two getters and exposes its performance counter readings through five
 * public delegates. The static constructor copies four settings from Globalspace into a
 * ThreadPoolStartInfo, builds the pool, attaches a thread-termination handler and starts the pool
 * before setting Enabled. Counter setup then runs in a nested try of its own. Any failure before
 * that point leaves Enabled false and makes GetSystemThreadPool throw.
 */
using System;
using System.Diagnostics;
using ThreadManagement;
namespace ClassLibrary.ConfigManager
{
    public static class SystemThreadPoolManager
    {
        /// <summary>
        /// 使能系统线程配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统线程池
        /// </summary>
        private static ThreadPool SystemThreadPool { get; set; }
        /// <summary>
        /// 获取系统线程池中的空闲线程数
        /// </summary>
        public static Func<long> GetSystemThreadPoolIdleThreadCount;
        /// <summary>
        /// 获取系统线程池中的有效线程或运行的任务数
        /// </summary>
        public static Func<long> GetSystemThreadPoolInUseThreadOrRunningWorkItemCount;
        /// <summary>
        /// 获取系统线程池中的活动线程数
        /// </summary>
        public static Func<long> GetSystemThreadPoolAcitveThreadCount;
        /// <summary>
        /// 获取系统线程池中在队列中的任务数
        /// </summary>
        public static Func<long> GetSystemThreadPoolInQueueWorkItemCount;
        /// <summary>
        /// 获取系统线程池中已完成的任务数
        /// </summary>
        public static Func<long> GetSystemThreadPoolCompletedWorkItemCount;
        /// <summary>
        /// 默认线程池线程终止后是否释放线程状态对象
        /// </summary>
        private static bool defaultSystemThreadPoolDisposeOfStateObjects;
        /// <summary>
        /// 默认线程池线程空闲超时时间
        /// </summary>
        private static int defaultSystemThreadPoolIdleTimeout;
        /// <summary>
        /// 默认线程池线程最小工作线程数
        /// </summary>
        private static int defaultSystemThreadPoolMinWorkerThreads;
        /// <summary>
        /// 默认线程池线程最大工作线程数
        /// </summary>
        private static int defaultSystemThreadPoolMaxWorkerThreads;
        static SystemThreadPoolManager()
        {
            defaultSystemThreadPoolDisposeOfStateObjects = Globalspace.SystemThreadPoolDisposeOfStateObjects;
            defaultSystemThreadPoolIdleTimeout = Globalspace.SystemThreadPoolIdleTimeout;
            defaultSystemThreadPoolMinWorkerThreads = Globalspace.SystemThreadPoolMinWorkerThreads;
            defaultSystemThreadPoolMaxWorkerThreads = Globalspace.SystemThreadPoolMaxWorkerThreads;
            try
            {
                ThreadPoolStartInfo tmpThreadPoolStartInfo = new ThreadPoolStartInfo();
                tmpThreadPoolStartInfo.DisposeOfStateObjects = defaultSystemThreadPoolDisposeOfStateObjects;
                tmpThreadPoolStartInfo.IdleTimeout = defaultSystemThreadPoolIdleTimeout;
                tmpThreadPoolStartInfo.MinWorkerThreads = defaultSystemThreadPoolMinWorkerThreads;
                tmpThreadPoolStartInfo.MaxWorkerThreads = defaultSystemThreadPoolMaxWorkerThreads;
                // The same name is passed below as the instance name of each performance counter.
                tmpThreadPoolStartInfo.PerformanceCounterInstanceName = "SystemThreadPoolManager";
                SystemThreadPool = new ThreadPool(tmpThreadPoolStartInfo);
                // Subscribed before Start. Each time the event fires, GC.Collect forces a
                // collection of all generations.
                SystemThreadPool.OnThreadTermination += delegate
                {
                    GC.Collect();
                };
                // If Start throws, SystemThreadPool is already assigned but Enabled stays false,
                // so both getters treat the pool as unavailable.
                SystemThreadPool.Start();
                Enabled = true;
                // Creating a counter throws if the ThreadPool category is not registered on the
                // machine; the pool then stays enabled and the error is traced.
                try
                {
                    // All five counters are constructed before any delegate is assigned, so a
                    // failure on any one of them leaves all five delegates null rather than just
                    // some.
                    PerformanceCounter counterIdleThread = new PerformanceCounter("ThreadPool", "Overhead threads", "SystemThreadPoolManager");
                    PerformanceCounter counterInUseThreadOrRunningWorkItem = new PerformanceCounter("ThreadPool", "In use threads", "SystemThreadPoolManager");
                    PerformanceCounter counterActiveThread = new PerformanceCounter("ThreadPool", "Active threads", "SystemThreadPoolManager");
                    PerformanceCounter counterInQueueWorkItem = new PerformanceCounter("ThreadPool", "Work Items in queue", "SystemThreadPoolManager");
                    PerformanceCounter counterCompletedWorkItem = new PerformanceCounter("ThreadPool", "Work Items processed", "SystemThreadPoolManager");
                    // These delegates stay null if the counters cannot be created, so check them
                    // for null before calling them. NextValue returns a float, and the cast to long truncates it.
                    GetSystemThreadPoolIdleThreadCount = delegate
                    {
                        // Each delegate captures its own counter object, which stays alive as long
                        // as the field refers to the delegate, and takes a fresh sample on every
                        // call.
                        return (long)counterIdleThread.NextValue();
                    };
                    GetSystemThreadPoolInUseThreadOrRunningWorkItemCount = delegate
                    {
                        return (long)counterInUseThreadOrRunningWorkItem.NextValue();
                    };
                    GetSystemThreadPoolAcitveThreadCount = delegate
                    {
                        return (long)counterActiveThread.NextValue();
                    };
                    GetSystemThreadPoolInQueueWorkItemCount = delegate
                    {
                        return (long)counterInQueueWorkItem.NextValue();
                    };
                    GetSystemThreadPoolCompletedWorkItemCount = delegate
                    {
                        return (long)counterCompletedWorkItem.NextValue();
                    };
                }
                catch (Exception ex)
                {
                    // The error is written to the trace listeners and not rethrown, so the code
                    // that first touched the class sees no exception.
                    Trace.TraceError(ex.ToString());
                }
            }
            catch
            {
                // Reached only when building, configuring or starting the pool fails, because the
                // inner catch absorbs every counter error.
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统线程池
        /// </summary>
        /// <returns>系统线程池</returns>
        public static ThreadPool GetSystemThreadPool()
        {
            if (Enabled)
            {
                return SystemThreadPool;
            }
            throw new Exception("系统线程池无效!");
        }
        /// <summary>
        /// 获取系统线程池
        /// </summary>
        /// <param name="outSystemThreadPool">系统线程池</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemThreadPool(out ThreadPool outSystemThreadPool)
        {
            // The out value is null whenever the method returns false.
            outSystemThreadPool = null;
            if (Enabled)
            {
                outSystemThreadPool = SystemThreadPool;
                return true;
            }
            return false;
        }
        #endregion
    }
}
