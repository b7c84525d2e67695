/*
 * Minimal popup that loads TestNode from the TestUI package with the base behaviour and unloads
 * the package on dispose.
 */
using FairyGUI;
using TestUI;

public class TestWindow : PopupWindow<TestNode>
{
	private BaseUISource _uiSource;
	public TestWindow()
	{
		_uiSource = new BaseUISource(true, new string[] { "TestUI" });
		this.AddUISource(_uiSource);
		this.PackageName = "TestUI";
		this.ResourceName = "TestNode";
	}

	public override void Dispose()
	{
		_uiSource.RemovePackage();
		base.Dispose();
	}

	protected override void OnInit()
	{
		base.OnInit();
	}
}
