using System;
using System.Threading;
using System.Threading.Tasks;

namespace VelreLor.MvvmInfrastructure
{
    /// <summary>
    /// Runs work on a new single-threaded apartment thread, as the data engine's COM objects
    /// require, and returns a task that completes when the work is done.
    /// </summary>
    public static class STATaskFactory
    {
        /// <summary>
        /// Starts the action on a new STA thread; the task fails with the action's exception.
        /// </summary>
        public static Task StartNewAsync(Action action)
        {
            var completion = new TaskCompletionSource<object>();
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                    completion.SetResult(null);
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return completion.Task;
        }
    }
}
