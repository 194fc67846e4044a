// Stand-in for the Chartboost SDK: there is no More Apps page here.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool hasMoreApps(CBLocation location)
		{
			return false;
		}

		public static void showMoreApps(CBLocation location) { }
	}
}
