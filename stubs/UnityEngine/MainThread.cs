// Stand-in for the Unity engine: the player's main thread as a task scheduler.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Frames run as tasks on this scheduler, so a continuation that a frame's code hands to the
	/// current scheduler (Task.ContinueWith) runs at the start of the next frame, as a device's
	/// background work lands between frames, instead of racing frames that take no real time.
	/// </summary>
	internal sealed class MainThread : TaskScheduler
	{
		private static readonly MainThread instance = new MainThread();
		private readonly Queue<Task> queue = new Queue<Task>();

		public static void Run(Action frame)
		{
			Task task = new Task(frame);
			task.RunSynchronously(instance);
			if (task.IsFaulted)
			{
				ExceptionDispatchInfo.Capture(task.Exception.InnerException).Throw();
			}
		}

		public static void RunQueued()
		{
			while (true)
			{
				Task task;
				lock (instance.queue)
				{
					if (instance.queue.Count == 0)
					{
						return;
					}
					task = instance.queue.Dequeue();
				}
				instance.TryExecuteTask(task);
			}
		}

		protected override void QueueTask(Task task)
		{
			lock (queue)
			{
				queue.Enqueue(task);
			}
		}

		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			return !taskWasPreviouslyQueued && TryExecuteTask(task);
		}

		protected override IEnumerable<Task> GetScheduledTasks()
		{
			lock (queue)
			{
				return queue.ToArray();
			}
		}
	}
}
