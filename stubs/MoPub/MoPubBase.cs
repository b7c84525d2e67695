// Stand-in for the MoPub SDK: the configuration types shared by the platform classes.
public class MoPubBase
{
	public enum LogLevel
	{
		MPLogLevelDebug,
		MPLogLevelInfo,
		MPLogLevelNone
	}

	/// <summary>A mediated ad network named in the SDK configuration.</summary>
	public class MediatedNetwork
	{
	}

	public struct SdkConfiguration
	{
		public string AdUnitId;
		public MoPubBase.LogLevel LogLevel;
		public MoPubBase.MediatedNetwork[] MediatedNetworks;
	}

	public class SupportedNetwork : MoPubBase.MediatedNetwork
	{
		public class AdMob : MoPubBase.SupportedNetwork
		{
		}

		public class AppLovin : MoPubBase.SupportedNetwork
		{
		}

		public class Facebook : MoPubBase.SupportedNetwork
		{
		}

		public class Unity : MoPubBase.SupportedNetwork
		{
		}

		public class Vungle : MoPubBase.SupportedNetwork
		{
		}
	}
}
