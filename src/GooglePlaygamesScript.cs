/*
 * Wraps Google Play Games for sign-in, leaderboard scores, achievements, events and the built-in
 * UIs. Every method except Singin first checks Social.localUser.authenticated and does nothing
 * when no one is signed in. Result callbacks are empty, so failed reports are silently lost.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class GooglePlaygamesScript : MonoBehaviour
{
    /// <summary>
    /// These leaderboard IDs are passed to ReportScore by PostScoreToSubs and PostScoreToMoney.
    /// </summary>
    string SubsLeaderBoardID="LEADERBOARD_ID_SUBS";
    string MoneyLeaderBoardID="LEADERBOARD_ID_MONEY";
    /// <summary>
    /// Builds the default client config, activates Play Games as the Social platform and starts
    /// authentication; language.Start calls it. The result is ignored, and later calls just check
    /// the authenticated flag.
    /// </summary>
    public void Singin()
    {
         PlayGamesClientConfiguration clientConfiguration=new PlayGamesClientConfiguration.Builder().Build();
            PlayGamesPlatform.InitializeInstance(clientConfiguration);
            PlayGamesPlatform.Activate();
           Social.localUser.Authenticate((bool success)=>{return;});
        
    }

    public void EventInc(string EventID)
    {
        if(Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.Events.IncrementEvent(EventID,1);
        }
    }
    public void PostScoreToSubs(int subsCount)
    {
        if(Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ReportScore(subsCount,SubsLeaderBoardID,success=> { });
        }
    }
    public void PostScoreToMoney(int Money)
    {
        if(Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ReportScore(Money,MoneyLeaderBoardID,success=> { });
        }
    }
    public void ShowAchUI()
    {
        if(Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }
    
    public void ShowLeaderboardUI()
    {
        if(Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }
    public void ShowLeaderboardUIWITHID(string LeaderBoardID)
    {
        if(Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderBoardID);
        }
    }
    public void UnlockAch(string achID)
    {
        if(Social.localUser.authenticated)
        {
           // A progress of 100 unlocks the achievement outright.
           Social.ReportProgress(achID,100f,success=> { });
        }
    }
    public void IncAch(string achID)
    {
        if(Social.localUser.authenticated)
        {
           // Each call adds 5 steps toward an incremental achievement.
           PlayGamesPlatform.Instance.IncrementAchievement(achID,5,success=> {  });
        }
    }
}
