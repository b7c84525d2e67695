// Stand-in for FairyGUI: a text input; nothing types into it here.
namespace FairyGUI
{
	public class GTextInput : GTextField
	{
		public GTextInput()
		{
			inputTextField = new InputTextField();
		}

		public InputTextField inputTextField { get; private set; }

		public int caretPosition { get; set; }
	}
}
