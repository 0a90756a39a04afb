/*
 * Connects the game to Google Play Games. The first Start to run activates the platform and signs
 * the user in. Other code then calls the public methods to show the leaderboard and achievement
 * screens, unlock achievements by index, and submit scores. All instances share one static flag,
 * so sign-in happens only once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;


public class Achievements : MonoBehaviour
{
    public Sprite[] sprites;
    /// <summary>
    /// Static, so all instances share it; the first Start sets it and nothing resets it, so later
    /// instances skip Login.
    /// </summary>
    static bool once = false;




    // Use this for initialization
    void Start()
    {
        //If itsnt done once
        if (!once)
        {
            once = true;

            //then log in
            Login();
        }
    }

    //Logs in the playergames google play
    public void Login()
    {
        // Activation makes Play Games the Social platform, so it must come before Authenticate and
        // the Social calls below.
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate(success =>
        {
        });
    }

    public void MostarScore()
    {
        //show the leaderboard
        PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");

    }
    public void MostrarAchievements()
    {
        //show the achievements
        Social.ShowAchievementsUI();

    }

    public void UpdateEvent()
    {


    }

    //Send the player-achieved achievenent to the player's play games achievements
    public void UpdateAchievement(int ach)
    {

        // Each index from 0 to 6 unlocks one achievement by reporting 100 percent progress; any
        // other value reports nothing.
        switch (ach)
        {
            case 0:
                Social.ReportProgress("YOUR_ACHIEVEMENT_1_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 1:
                Social.ReportProgress("YOUR_ACHIEVEMENT_2_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 2:
                Social.ReportProgress("YOUR_ACHIEVEMENT_3_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 3:
                Social.ReportProgress("YOUR_ACHIEVEMENT_4_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 4:
                Social.ReportProgress("YOUR_ACHIEVEMENT_5_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 5:
                Social.ReportProgress("YOUR_ACHIEVEMENT_6_ID", 100.0f, (bool success) =>
                {


                });
                break;
            case 6:
                Social.ReportProgress("YOUR_ACHIEVEMENT_7_ID", 100.0f, (bool success) =>
                {


                });
                break;
        }

    }

    /// <summary>
    /// Sends new_score to the same leaderboard that MostarScore shows.
    /// </summary>
    public void UpdateLeaderboard( int new_score)
    {
        //send score to leaderboard
        Social.ReportScore(new_score, "YOUR_LEADERBOARD_ID", (bool success) =>
        {


        });

    }
}
