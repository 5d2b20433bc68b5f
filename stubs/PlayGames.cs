// Stand-in for the Play Games plug-in's clients: there is no Play Games service here.
namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient { }

    public class DummyClient : IPlayGamesClient { }
}

namespace GooglePlayGames.Android
{
    public class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient { }
}
