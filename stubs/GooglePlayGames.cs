// Stand-in for the Google Play Games plugin: not its code. A sign-in service is not rebuilt here:
// the clients are plain types that the client factory hands out.
namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
	}
}

namespace GooglePlayGames
{
	public class DummyClient : BasicApi.IPlayGamesClient
	{
	}
}

namespace GooglePlayGames.Android
{
	public class AndroidClient : BasicApi.IPlayGamesClient
	{
	}
}
