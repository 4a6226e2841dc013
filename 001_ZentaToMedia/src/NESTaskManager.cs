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
            // A finished entry that is still in the map is not treated as busy, but Add below
            // would then throw on the duplicate key; entries are removed only by Execute.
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

            task.SetResult(new AsyncCompletionResult((errorCode == NESErrorCode.SUCCESS), errorCode));

            mTaskMap.Remove(name);
        }
    }
}
