// Stand-in for FairyGUI: a progress bar (value out of max).
namespace FairyGUI
{
	public class GProgressBar : GComponent
	{
		public double max { get; set; } = 100;

		public double value { get; set; }

		internal override void ConstructExtension(System.Xml.Linq.XElement element)
		{
			System.Xml.Linq.XElement ext = element.Element("ProgressBar");
			if (ext != null)
			{
				max = UIPackage.ParseDouble(ext, "max", max);
				value = UIPackage.ParseDouble(ext, "value", value);
			}
		}
	}
}
