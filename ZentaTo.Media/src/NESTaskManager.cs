using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZentaTo.Media
{
    /// <summary>
    /// Keeps at most one pending completion source per operation name. Callbacks may complete tasks
    /// on other threads, so the dictionary is used only under its lock.
    /// </summary>
    internal class NESTaskManager
    {
        Dictionary<string, TaskCompletionSource<AsyncCompletionResult>> mTaskMap = new Dictionary<string, TaskCompletionSource<AsyncCompletionResult>>();

        public bool AddTask(TaskCompletionSource<AsyncCompletionResult> source, string name)
        {
            lock (mTaskMap)
            {
                TaskCompletionSource<AsyncCompletionResult> busyTask;
                // A finished entry is not treated as busy; it is replaced by the new source.
                if (mTaskMap.TryGetValue(name, out busyTask) && busyTask.Task.IsCompleted == false)
                {
                    source.SetResult(new AsyncCompletionResult(false, NESErrorCode.BUSY));
                    return false;
                }

                mTaskMap[name] = source;
                return true;
            }
        }

        public bool HasTaskName(string name)
        {
            lock (mTaskMap)
            {
                TaskCompletionSource<AsyncCompletionResult> task;
                if (mTaskMap.TryGetValue(name, out task))
                {
                    if (!task.Task.IsCompleted)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no task is registered under the name. The entry is removed before the
        /// task completes, outside the lock. SetResult throws if the task already has a result.
        /// </summary>
        public void Execute(string name, NESErrorCode errorCode)
        {
            TaskCompletionSource<AsyncCompletionResult> task;
            lock (mTaskMap)
            {
                if (!mTaskMap.TryGetValue(name, out task))
                {
                    return;
                }

                mTaskMap.Remove(name);
            }

            task.SetResult(new AsyncCompletionResult((errorCode == NESErrorCode.SUCCESS), errorCode));
        }
    }
}
