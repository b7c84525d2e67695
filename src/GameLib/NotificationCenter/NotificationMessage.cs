using System.Collections.Generic;

namespace GameLib.NotificationCenter
{
	/// <summary>
	/// What a posted notification carries to its observers. Messages are reused: one is taken from
	/// a pool for each delivery and returned after it.
	/// </summary>
	public class NotificationMessage
	{
		private static readonly Stack<NotificationMessage> _pool = new Stack<NotificationMessage>();

		public string Name { get; private set; }
		public object Source { get; private set; }
		public object UserInfo { get; private set; }

		internal static NotificationMessage Take(string name, object source, object userInfo)
		{
			NotificationMessage message = _pool.Count > 0 ? _pool.Pop() : new NotificationMessage();
			message.Name = name;
			message.Source = source;
			message.UserInfo = userInfo;
			return message;
		}

		internal static void Return(NotificationMessage message)
		{
			message.Name = null;
			message.Source = null;
			message.UserInfo = null;
			_pool.Push(message);
		}

		/// <summary>
		/// Drops the pooled messages.
		/// </summary>
		public static void Clear()
		{
			_pool.Clear();
		}
	}
}
