// Stand-in for FairyGUI: what an event handler receives.
namespace FairyGUI
{
	public class EventContext
	{
		internal bool isStopped;

		internal EventContext(string type, object data)
		{
			this.type = type;
			this.data = data;
		}

		public string type { get; private set; }

		// the object whose handler is running
		public object sender { get; internal set; }

		public object data { get; private set; }

		public void StopPropagation()
		{
			isStopped = true;
		}
	}
}
