// Stand-in declarations of the Google plug-in types (Play Games, Play services, Mobile Ads) that
// src/GooglePlayGames, src/Com and src/GoogleMobileAds name. No job calls them, so they have no members.
namespace GooglePlayGames
{
	public class TokenClient { }
}

namespace GooglePlayGames.OurUtils
{
}

namespace GooglePlayGames.BasicApi
{
	public class PlayerStats { }
	public enum CommonStatusCodes { }
	public class PlayGamesClientConfiguration { }
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public interface PendingResult<R> { }
	public class GoogleApiClient { }
	public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
	public class PlayerStats { }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdFailedToLoadEventArgs : System.EventArgs { }
	public class CustomNativeEventArgs : System.EventArgs { }
}
