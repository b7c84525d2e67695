// Stand-in for the Unity engine: SystemInfo, about the machine this runs on.
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		private static string _deviceModel;

		/// <summary>The machine's product name (from DMI where there is one), else its host name.</summary>
		public static string deviceModel
		{
			get
			{
				if (_deviceModel == null)
				{
					const string productName = "/sys/class/dmi/id/product_name";
					string model = File.Exists(productName) ? File.ReadAllText(productName).Trim() : "";
					_deviceModel = model.Length > 0 ? model : Environment.MachineName;
				}
				return _deviceModel;
			}
		}
	}
}
