namespace TestUI
{
	/// <summary>
	/// The same panel as TestMAdapterNode under its other name; TestMainNode now binds
	/// TestMAdapterNode, so nothing uses this name.
	/// </summary>
	public class TestAdapterNode : TestMAdapterNode
	{
	}
}
