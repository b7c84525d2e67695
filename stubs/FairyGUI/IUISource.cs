// Stand-in for FairyGUI: a source of packages that a window loads before OnInit.
namespace FairyGUI
{
	public interface IUISource
	{
		string fileName { get; set; }

		bool loaded { get; }

		void Load(UILoadCallback callback);
	}
}
