using UnityEngine;
using UnityEngine.SocialPlatforms;

/**
 * A static class that offers quick access to the Id of every achievement and leaderboard that you created on
 * the play games developers console.
 *
 * ***NOTE***
 * if you change the ids of achievements or leaderboards on the play games developer console you will need to
 * edit this script to properly match the IDs.
 *
 */
public static class GPGSIds
{
    /// <summary>
    /// These are const, so their values are copied into every compiled caller. Changing an id
    /// requires rebuilding the code that uses it.
    /// </summary>
    public const string event_big_ad = "YOUR_EVENT_BIG_AD_ID" ;
    public const string event_buyed_hot_dogs = "YOUR_EVENT_BUYED_HOT_DOGS_ID" ;
    public const string event_hiking_with_friends = "YOUR_EVENT_HIKING_WITH_FRIENDS_ID" ;
    public const string event_go_pro = "YOUR_EVENT_GO_PRO_ID" ;
    public const string event_tailand = "YOUR_EVENT_TAILAND_ID" ;
    public const string event_dinner_with_family = "YOUR_EVENT_DINNER_WITH_FAMILY_ID" ;
    public const string event_gym = "YOUR_EVENT_GYM_ID" ;
    public const string event_recorded_video = "YOUR_EVENT_RECORDED_VIDEO_ID" ;
    public const string event_restaurant = "YOUR_EVENT_RESTAURANT_ID" ;
    public const string event_burger_shop_work = "YOUR_EVENT_BURGER_SHOP_WORK_ID" ;
    public const string event_youtube_movie = "YOUR_EVENT_YOUTUBE_MOVIE_ID" ;
    public const string event_camping = "YOUR_EVENT_CAMPING_ID" ;
    public const string event_recorded_vlog = "YOUR_EVENT_RECORDED_VLOG_ID" ;
    public const string event_recorded_letsplay = "YOUR_EVENT_RECORDED_LETSPLAY_ID" ;
    public const string event_gaming_computer = "YOUR_EVENT_GAMING_COMPUTER_ID" ;
    public const string event_beer_with_friends = "YOUR_EVENT_BEER_WITH_FRIENDS_ID" ;
    /// <summary>
    /// Leaderboard ids are mixed in with event ids. Only the event_ or leaderboard_ prefix tells
    /// which kind a constant is, so keep the prefix when adding entries.
    /// </summary>
    public const string leaderboard_most_subscribers = "YOUR_LEADERBOARD_MOST_SUBSCRIBERS_ID" ;
    public const string leaderboard_most_money = "YOUR_LEADERBOARD_MOST_MONEY_ID" ;
    public const string event_buyed_blue_bulls = "YOUR_EVENT_BUYED_BLUE_BULLS_ID" ;
    public const string event_small_ad = "YOUR_EVENT_SMALL_AD_ID" ;
    public const string event_steroit = "YOUR_EVENT_STEROIT_ID" ;
    public const string event_cinema_with_gf = "YOUR_EVENT_CINEMA_WITH_GF_ID" ;
    public const string event_concert = "YOUR_EVENT_CONCERT_ID" ;
    public const string event_hollywood_movie = "YOUR_EVENT_HOLLYWOOD_MOVIE_ID" ;
    public const string event_house = "YOUR_EVENT_HOUSE_ID" ;
}
