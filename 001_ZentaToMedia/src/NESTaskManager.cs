using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZentaTo.Media
{
    /// <summary>
    /// Keeps at most one pending completion source per operation name. The dictionary has no lock,
    /// and callbacks may complete tasks on other threads.
    /// </summary>
    internal class NESTaskManager
    {
        Dictionary<string, TaskCompletionSource<AsyncCompletionResult>> mTaskMap = new Dictionary<string, TaskCompletionSource<AsyncCompletionResult>>();

        public bool AddTask(TaskCompletionSource<AsyncCompletionResult> source, string name)
        {
            TaskCompletionSource<AsyncCompletionResult> busyTask;
            // A finished entry is not treated as busy; Execute removes an entry before it completes
            // it, so a caller continuing from that completion can add the same name again.
            if (mTaskMap.TryGetValue(name, out busyTask) && busyTask.Task.IsCompleted == false)
            {
                source.SetResult(new AsyncCompletionResult(false, NESErrorCode.BUSY));
                return false;
            }

            mTaskMap.Add(name, source);
            return true;
        }

        public bool HasTaskName(string name)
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

        /// <summary>
        /// Does nothing when no task is registered under the name. SetResult throws if the task
        /// already has a result.
        /// </summary>
        public void Execute(string name, NESErrorCode errorCode)
        {
            TaskCompletionSource<AsyncCompletionResult> task;
            if (!mTaskMap.TryGetValue(name, out task))
            {
                return;
            }

            mTaskMap.Remove(name);

            task.SetResult(new AsyncCompletionResult((errorCode == NESErrorCode.SUCCESS), errorCode));
        }
    }
}
