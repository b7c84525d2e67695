// Stand-in for FairyGUI: the editing part of a text input.
namespace FairyGUI
{
	public class InputTextField
	{
		public InputTextField()
		{
			onSubmit = new EventListener(this, "onSubmit");
		}

		public EventListener onSubmit { get; private set; }
	}
}
