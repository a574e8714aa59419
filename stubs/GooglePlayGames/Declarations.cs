// Stand-ins for the Play Games plugin types that its fragments in src/ name and nothing calls:
// empty declarations in the namespaces the fragments import.
namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.OurUtils
{
    public static class Misc { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    public enum ResponseStatus { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> { }
    public class GoogleApiClient { }
    public class Status { }
}

namespace Com.Google.Android.Gms.Common.Images
{
    public class ImageManager { }
}

namespace Com.Google.Android.Gms.Games.Video
{
    public class VideoCapabilities { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
