/*
 * Keeps the player linked to one of three social networks (Facebook, VK, Odnoklassniki), tracks
 * Google Play Games achievement progress, and builds a friends list ranked by rabbit totals. On
 * start it restores which network is linked from PlayerPrefs, reloads cached friends and
 * achievement progress from files under persistentDataPath, and logs into the linked network. Each
 * login callback marks its own network as the one linked, saves the flags and reports to
 * Connection. A friends fetch runs from the network API into friends_tmp and on to
 * Connection.GetFriendsInfo; GetFriendsInfoResponse then merges the answer into friends, writes
 * the cache and rebuilds ratingByTotalRabbits, and callers hear the outcome through the public
 * Action fields. Separately, it downloads one share image per ESharedImage value to disk, one at a
 * time, for Facebook or VK posts.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Facebook.MiniJSON;
using Facebook.Unity;
using com.playGenesis.VkUnityPlugin;
using Odnoklassniki;
using MyProtoClasses;
using GooglePlayGames;

public class SocialNetworkController : MonoBehaviour
{
    #region Static members

    /// <summary>
    /// Awake overwrites this with the component being awakened, so if several exist the last one
    /// awakened is the one reached through Instance.
    /// </summary>
    public static SocialNetworkController Instance = null;

    #endregion

    #region Serializeble Fields

    /// <summary>
    /// Persisted by SavePrefs and restored by LoadPrefs. Every successful login path sets its own
    /// flag and clears the other two, so after a login only that network counts as linked.
    /// </summary>
    public bool IsFbLinked = false;
    public bool IsVkLinked = false;
    public bool IsOkLinked = false;

    /// <summary>
    /// onFriendsListLoaded also fires when the one-hour throttle in GetFriendsList serves the
    /// existing list without a fetch. onFriendsListLoadError fires on failures along the fetch and
    /// login paths; every invocation is null-checked, so unset handlers are simply skipped.
    /// </summary>
    public Action onFriendsListLoaded;
    public Action onFriendsListLoadError;
    public Action onGetUserInfo;

    #endregion

    #region Non-serializble members

    /// <summary>
    /// Friends the server confirmed, keyed by network user id; written to friends_info.dat and used
    /// for the rating. friends_tmp holds the raw list from the current network fetch, and its keys
    /// are exactly what Connection.GetFriendsInfo receives.
    /// </summary>
    public readonly Dictionary<string, Friend> friends = new Dictionary<string, Friend>();
    readonly Dictionary<string, Friend> friends_tmp = new Dictionary<string, Friend>();
    /// <summary>
    /// Filled by GetFriendsInfoResponse with the friends_tmp entries that the server reply did not
    /// mention.
    /// </summary>
    public readonly Dictionary<string, Friend> friends_for_invite = new Dictionary<string, Friend>();
    /// <summary>
    /// Starts one day in the past so the first GetFriendsList call passes the one-hour throttle.
    /// Only a merged server reply moves it forward, so a fetch that fails can be retried at once.
    /// </summary>
    public DateTime dt_last_update_friends = DateTime.Now.AddDays(-1.0);

    public List<Friend> ratingByTotalRabbits = new List<Friend>();

    public string nickname = string.Empty;
    public string avatar_url = string.Empty;

    /// <summary>
    /// Last known progress per achievement id, mirrored to achievments.dat;
    /// ReportAchievementProgress consults it to skip reports that would not raise progress.
    /// </summary>
    Dictionary<string, AchievementProgressRecord> achievements_list = new Dictionary<string, AchievementProgressRecord>();


    /// <summary>
    /// dt_next_send_attemp is not written to disk, so records loaded at startup or added from the
    /// server get DateTime.Now and may be sent right away.
    /// </summary>
    class AchievementProgressRecord
    {
        public string achievementID;
        public double progress;
        public DateTime dt_next_send_attemp = DateTime.Now;
    }

    /// <summary>
    /// Each flag is set when a friends fetch had to start a login first; that network's login
    /// callback consumes it, either continuing the fetch or firing onFriendsListLoadError if login
    /// fails.
    /// </summary>
    bool _fb_need_get_friends = false;
    bool _vk_need_get_friends = false;
    bool _ok_need_get_friends = false;
    /// <summary>
    /// Count of OK.GetInfo batch requests still awaited in the current OK friends fetch;
    /// GetOKFriendsInfo merges only when it returns to zero.
    /// </summary>
    int _ok_get_friends_info_workers_count = 0;

    public Action onLoginSuccessful;
    public Action onLogout;

    public string friends_info_cache_path;
    /// <summary>
    /// True only on the first run after install: the is_first_launch pref defaults to 1 and Awake
    /// sets it to 0.
    /// </summary>
    public bool isFirstLaunch = true;

    #endregion

    #region Properties

    public bool IsSomeSNLinkedIn { get { return IsFbLinked || IsOkLinked || IsVkLinked; } }

    #endregion

    #region Private methods

    /// <summary>
    /// The order matters: friends_info_cache_path must be set before LoadFriends reads it, and
    /// LoadPrefs must run before Start checks the link flags.
    /// </summary>
    void Awake()
    {
        Instance = this;

        ClearUserInfo();
        friends_info_cache_path = Path.Combine(Application.persistentDataPath, "friends_info.dat");

        LoadPrefs();
        LoadFriends();
        LoadAchievmentsFromDisc();

        isFirstLaunch = PlayerPrefs.GetInt("is_first_launch", 1) == 1;
        if (isFirstLaunch)
        {
            PlayerPrefs.SetInt("is_first_launch", 0);
        }

        Log.Add("Is first launch: {0}", isFirstLaunch);

        // Plain assignment replaces any handler NetworkManager already held. When the internet
        // comes back, the share-image download chain resumes where it stopped.
        NetworkManager.onStateChanged = () =>
            {
                if (NetworkManager.isInternetAvailable)
                {
                    CheckImagesForShare();
                }
            };

        CheckImagesForShare();
    }

    // Use this for initialization
    void Start()
    {
        // If the SDK is not ready, FbInitCallback performs the Facebook login once init finishes;
        // the FbLogin call below returns early in that case.
        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(FbInitCallback, null, null);
        }
        else
        {
            FB.ActivateApp();
        }

        // Subscribed once here; the VK login, logout and access-denied flows all continue from
        // these handlers.
        VkApi.VkApiInstance.LoggedIn += VkApiInstance_LoggedIn;
        VkApi.VkApiInstance.LoggedOut += VkApiInstance_LoggedOut;
        VkApi.VkApiInstance.AccessDenied += VkApiInstance_AccessDenied;

        // Login priority is VK, then OK, then FB, while GetFriendsList checks FB first; the two
        // only differ if more than one flag was saved as true.
        if (IsVkLinked)
        {
            VkLogin();
        }
        else if (IsOkLinked)
        {
            OK_Login();
        }
        else if (IsFbLinked)
        {
            FbLogin();
        }
    }

    /// <summary>
    /// Builds the rating from the player plus every confirmed friend, sorted by rabbits_total
    /// descending. For example, with the player at 300, A at 500 and B at 100, the result is A 500,
    /// player 300, B 100.
    /// </summary>
    void UpdateRatings()
    {
        ratingByTotalRabbits.Clear();
        //adding myself to friends list for comant rating
        var list = new List<Friend>();
        // The player's entry uses Connection.user_id and a fixed nickname and is marked isFake so
        // it can be told apart from real friends; it never enters the friends dictionary or the
        // cache.
        list.Add(new Friend()
            {id = Connection.user_id.ToString(), nickname = "Я", rabbits_total = Root.Instance.resourcesController.RabbitsTotal, isFake = true});

        list.AddRange(friends.Values);

        ratingByTotalRabbits = list.OrderByDescending(a => a.rabbits_total).ToList();
    }

    /// <summary>
    /// Re-fetches at most once an hour, using the first linked network in FB, VK, OK order. Inside
    /// the hour it only fires onFriendsListLoaded, and callers then read the cached friends and
    /// rating. If no network is linked, nothing is fired.
    /// </summary>
    public void GetFriendsList()
    {
        if ((DateTime.Now - dt_last_update_friends).TotalHours >= 1.0)
        {
            if (IsFbLinked)
            {
                GetFbFriendsList();
            }
            else if (IsVkLinked)
            {
                GetVkFriendsList();
            }
            else if (IsOkLinked)
            {
                GetOKFriendsList();
            }
        }
        else if (onFriendsListLoaded != null)
        {
            onFriendsListLoaded();
        }
    }

    /// <summary>
    /// With an empty friends_tmp no server request is made and onFriendsListLoaded fires directly,
    /// leaving friends, the cache and dt_last_update_friends unchanged.
    /// </summary>
    void GetFriendsInfo()
    {
        if (friends_tmp.Count > 0)
        {
            Connection.GetFriendsInfo(friends_tmp.Keys.ToList(), IsVkLinked, IsOkLinked, IsFbLinked);
        }
        else if (onFriendsListLoaded != null)
        {
            onFriendsListLoaded();
        }
    }

    /// <summary>
    /// Merges a server reply against friends_tmp. Example: friends_tmp holds ids 1, 2 and 3, the
    /// reply lists 2, 3 and 9, and friends held 1 and 2. Then new_ids is 2 and 3 (9 is ignored
    /// because it was never sent), friends_for_invite gets 1, friend 1 is removed, and friends ends
    /// as 2 and 3 with names and avatars from the network.
    /// </summary>
    public void GetFriendsInfoResponse(TMsg_FriendsInfoList msg)
    {
        var new_ids = new List<string>();
        var remove_ids = new List<string>();

        foreach (var msgfriend in msg.items)
        {
            if (friends_tmp.ContainsKey(msgfriend.id))
            {
                new_ids.Add(msgfriend.id);

                // friends_tmp entries are freshly built with rabbits_total 0, so a friend whose
                // reply lacks the value is stored with 0, replacing any earlier total.
                if (msgfriend.rabbits_totalSpecified)
                {
                    friends_tmp[msgfriend.id].rabbits_total = msgfriend.rabbits_total;
                }
            }
        }

        friends_for_invite.Clear();
        foreach (var friend in friends_tmp.Values)
        {
            if (!new_ids.Contains(friend.id)) friends_for_invite.Add(friend.id, friend);
        }

        foreach (var friend in friends.Values)
        {
            if (!new_ids.Contains(friend.id)) remove_ids.Add(friend.id);
        }

        foreach (var id in remove_ids)
        {
            friends.Remove(id);
        }

        foreach (var id in new_ids)
        {
            if (!friends_tmp.ContainsKey(id))
                continue;

            var tmp_friend = friends_tmp[id];
            Friend new_friend = null;

            if (friends.ContainsKey(id))
            {
                new_friend = friends[id];
            }
            else
            {
                new_friend = new Friend();
                new_friend.id = id;
                friends.Add(new_friend.id, new_friend);
            }

            new_friend.nickname = tmp_friend.nickname;
            new_friend.avatar_url = tmp_friend.avatar_url;
            new_friend.rabbits_total = tmp_friend.rabbits_total;
        }

        // Only a completed merge restarts the one-hour throttle.
        dt_last_update_friends = DateTime.Now;

        // Saving happens before the rating rebuild and the callback, so listeners see data that
        // already matches the disk cache.
        SaveFriends();
        UpdateRatings();

        if (onFriendsListLoaded != null)
        {
            onFriendsListLoaded();
        }
    }

    #region --- GOOGLE PLUS

    /// <summary>
    /// Queries GoogleApiAvailability through JNI for the current Unity activity; 0 is the Play
    /// Services success code. It only works on Android, where these Java classes exist.
    /// </summary>
    public static bool IsGooglePlayServicesAvailable()
    {
        AndroidJavaClass googleApiAvailabilityClass = new AndroidJavaClass("com.google.android.gms.common.GoogleApiAvailability");
        AndroidJavaObject googleApiAvailabilityInstance = googleApiAvailabilityClass.CallStatic<AndroidJavaObject>("getInstance");
        AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        int result = googleApiAvailabilityInstance.Call<int>("isGooglePlayServicesAvailable", currentActivity);
        return result == 0;
    }

    public void ShowLeaderboardUI()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI();
    }

    public void ShowAchievementsUI()
    {
        PlayGamesPlatform.Instance.ShowAchievementsUI();
    }

    /// <summary>
    /// Reports nothing when the id is empty, when the stored progress is already at or above the
    /// new value, or when a failed send is still inside its one-minute back-off. Example: stored 50
    /// and new 40 is skipped, while new 100 is sent, and a failure blocks resends until one minute
    /// later.
    /// </summary>
    public void ReportAchievementProgress(string achievementID, double progress = 100.0)
    {
        if (string.IsNullOrEmpty(achievementID) ||
            ( achievements_list.ContainsKey(achievementID) && ( achievements_list[achievementID].progress >= progress || achievements_list[achievementID].dt_next_send_attemp > DateTime.Now ) ))
            return;

        if (!achievements_list.ContainsKey(achievementID))
        {
            // The record is created with progress 0 before the call so the callback can always
            // index it; a failed first report leaves it at 0, so a later call may retry.
            achievements_list.Add(achievementID, new AchievementProgressRecord() { achievementID = achievementID, progress = 0.0 });
        }

        PlayGamesPlatform.Instance.ReportProgress(achievementID, progress,
            (bool success) =>
            {
                Log.Add("SocialNetworkController.ReportAchievementProgress() id: {0} progress: {1} success: {2}", achievementID, progress, success);

                if (success)
                {
                    // Progress advances only on confirmed success, which keeps the skip check
                    // above from hiding a report that never arrived.
                    achievements_list[achievementID].progress = progress;
                    SaveAchievmentsToDisc();
                }
                else
                {
                    achievements_list[achievementID].dt_next_send_attemp = DateTime.Now.AddMinutes(1.0);
                }
            }
        );
    }

    /// <summary>
    /// Overwrites local progress with the platform's percentCompleted for every achievement it
    /// returns, even when lower than the stored value, and then saves; the save also runs when the
    /// list is null.
    /// </summary>
    public void LoadAchievements()
    {
        try
        {
            PlayGamesPlatform.Instance.LoadAchievements(
                (IAchievement[] list) =>
                {
                    if (list != null)
                    {
                        foreach (var achievement in list)
                        {
                            if (achievements_list.ContainsKey(achievement.id))
                            {
                                achievements_list[achievement.id].progress = achievement.percentCompleted;
                            }
                            else
                            {
                                achievements_list.Add(achievement.id, new AchievementProgressRecord() { achievementID = achievement.id, progress = achievement.percentCompleted });
                            }
                        }
                    }

                    SaveAchievmentsToDisc();
                }
            );
        }
        catch (Exception e)
        {
            Log.AddWarning(string.Format("SocialNetworkController.LoadAchievements() Error! Message: {0} StackTrace: {1}", e.Message, e.StackTrace));
        }
    }

    /// <summary>
    /// The list is cleared before deserializing, so a corrupt file leaves it empty rather than
    /// stale; a missing file keeps whatever is already in memory.
    /// </summary>
    void LoadAchievmentsFromDisc()
    {
        var path = Path.Combine(Application.persistentDataPath, "achievments.dat");

        try
        {
            if (File.Exists(path))
            {
                var data = File.ReadAllBytes(path);

                achievements_list.Clear();
                var ach_save_data = ProtoUtils.deserialize<TMsg_AchievmentsSavedData>(data, false);
                foreach (var record in ach_save_data.records)
                {
                    achievements_list.Add(record.id, new AchievementProgressRecord() { achievementID = record.id, progress = record.progress });
                }
            }
        }
        catch (Exception e)
        {
            Log.AddWarning(string.Format("SocialNetworkController.LoadAchievmentsFromDisc() Error! Message: {0} StackTrace: {1}", e.Message, e.StackTrace));
        }
    }

    /// <summary>
    /// Rewrites the whole file from achievements_list on each call; only id and progress are
    /// stored.
    /// </summary>
    void SaveAchievmentsToDisc()
    {
        var path = Path.Combine(Application.persistentDataPath, "achievments.dat");

        try
        {
            var ach_save_data = new TMsg_AchievmentsSavedData();

            foreach (var record in achievements_list.Values)
            {
                ach_save_data.records.Add(new TMsg_AchievmentRecord () { id = record.achievementID, progress = record.progress });
            }

            var data = ProtoUtils.serialize(ach_save_data, false, 3);
            File.WriteAllBytes(path, data);
        }
        catch (Exception e)
        {
            Log.AddWarning(string.Format("SocialNetworkController.SaveAchievmentsToDisc() Error! Message: {0} StackTrace: {1}", e.Message, e.StackTrace));
        }
    }
    #endregion

    /// <summary>
    /// On Facebook a general app invite is shown and sn_user_id is not used; on VK an app request
    /// goes to that one user.
    /// </summary>
    public void FriendInvite(string sn_user_id)
    {
        if (IsFbLinked)
        {
            FbFriendsInvite();
        }
        else if (IsVkLinked)
        {
            VkFriendInvite(sn_user_id);
        }
        else if (IsOkLinked)
        {
        }
    }

    //SN sharing
    public void Share(string title, string text, ESharedImage shared_image)
    {
        if (IsFbLinked || !IsSomeSNLinkedIn)
        {
            FbShare(title, text, shared_image);
        }
        else if (IsVkLinked)
        {
            StartCoroutine(VkShareProcess(title, text, shared_image));
        }
        else if (IsOkLinked)
        {
        }
    }

    public void OpenStore()
    {
        Application.OpenURL("market://details?id=com.garvaro.rabbitsclicker");
    }

    #region --- SN LOGOUT ---

    /// <summary>
    /// Each per-network logout clears its flag, so SavePrefs here stores all three as unlinked.
    /// onLogout fires before ClearUserInfo, so handlers can still read the old nickname and
    /// avatar_url, and Connection is told about the cleared state last.
    /// </summary>
    public void Logout()
    {
        Log.AddWarning("SocialNetworkController.Logout()");

        FbLogout();
        OkLogout();
        VkLogout();
        SavePrefs();
        ClearFriends();
        if (onLogout != null)
        {
            onLogout();
        }
        
        ClearUserInfo();

        Connection.SendSnAuthInfo();
    }

    void ClearUserInfo()
    {
        nickname = string.Empty;
        avatar_url = string.Empty;
    }
    #endregion

    #region --- SN Facebook ---

	/// <summary>
	/// When not logged in, it asks for read permissions and FBAuthCallback continues. When already
	/// logged in, it runs the same post-login steps directly but does not call
	/// Connection.SendSnAuthInfo.
	/// </summary>
	public void FbLogin()
	{
        if (!FB.IsInitialized)
		{
            Debug.Log("FbLogin() FB not initialized.");
            return;
        }

        if (!FB.IsLoggedIn)
        {
            FB.LogInWithReadPermissions(new List<string>() { "public_profile", "email", "user_friends" }, FBAuthCallback);
        }
        else
        {
            GetFbUserInfo();

            if (_fb_need_get_friends)
            {
                GetFbFriendsList();
            }

            if (onLoginSuccessful != null)
            {
                onLoginSuccessful();
            }
        }
    }

    /// <summary>
    /// The flag is cleared even when the SDK is not ready; saving it is left to the caller.
    /// </summary>
    void FbLogout()
    {
        if (FB.IsInitialized && FB.IsLoggedIn)
        {
            FB.LogOut();
        }

        IsFbLinked = false;
    }

    /// <summary>
    /// Logs in automatically only when Facebook was saved as the linked network.
    /// </summary>
    void FbInitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();

            if (IsFbLinked)
            {
                Debug.Log("FbInitCallback() FB linked. Login...");
                FbLogin();
            }
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    /// <summary>
    /// The result argument is not read; success is judged by FB.IsLoggedIn. After a cancelled
    /// login, _fb_need_get_friends is reset only when an error handler is set, otherwise it stays
    /// pending for the next successful login.
    /// </summary>
    void FBAuthCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            var token = AccessToken.CurrentAccessToken;
            Debug.Log("FBAuthCallback() user_id: " + token.UserId);

            IsFbLinked = true;
            IsOkLinked = false;
            IsVkLinked = false;
            SavePrefs();

            GetFbUserInfo();

            if (_fb_need_get_friends)
            {
                GetFbFriendsList();
            }

            if (onLoginSuccessful != null)
            {
                onLoginSuccessful();
            }

            Connection.SendSnAuthInfo();
        }
        else
        {
            Debug.Log("FBAuthCallback() User cancelled login");

            IsFbLinked = false;
            SavePrefs();

            if (_fb_need_get_friends && onFriendsListLoadError != null)
            {
                _fb_need_get_friends = false;
                onFriendsListLoadError();
            }
        }
    }

    /// <summary>
    /// The pending flag is cleared first and set again only when a login has to run first, so
    /// FBAuthCallback continues this fetch just once. The Graph query asks for one page of up to
    /// 100 friends with 128-pixel pictures.
    /// </summary>
    void GetFbFriendsList()
    {
        _fb_need_get_friends = false;

        if (!FB.IsInitialized)
        {
            Debug.Log("GetFbFriendsList() FB not initialized.");
            if (onFriendsListLoadError != null) onFriendsListLoadError();
            return;
        }

        if (!FB.IsLoggedIn)
        {
            Debug.Log("GetFbFriendsList() FB not logged in.");
            _fb_need_get_friends = true;
            FbLogin();
            return;
        }

        Debug.Log("GetFbFriendsList()");
        FB.API("/me/friends?fields=id,name,picture.width(128).height(128)&limit=100", HttpMethod.GET, FbApiCallback);
    }

    /// <summary>
    /// MiniJSON gives nested Dictionary and List objects, so every field access is a cast. A
    /// missing key, a wrong shape or a repeated id that makes Add throw all end in the catch and
    /// are reported as a load error.
    /// </summary>
    void FbApiCallback(IGraphResult result)
    {
        try
        {
            if (result.Error != null)
            {
                if (onFriendsListLoadError != null) onFriendsListLoadError();
                return;
            }

            if (result.ResultDictionary.ContainsKey("data"))
            {
                var friends_array = (List<object>)result.ResultDictionary["data"];
                // Cleared even for an empty list, so GetFriendsInfo never sends an earlier fetch's
                // friends.
                friends_tmp.Clear();
                if (friends_array.Count > 0)
                {
                    foreach (var friend_block in friends_array)
                    {
                        var friend_data = (Dictionary<string, object>)friend_block;

                        var friend = new Friend();
                        friend.id = (string)friend_data["id"];
                        friend.nickname = (string)friend_data["name"];
                        // The avatar URL sits at picture.data.url in the Graph response.
                        friend.avatar_url = (string)((Dictionary<string, object>)((Dictionary<string, object>)friend_data["picture"])["data"])["url"];
                        friends_tmp.Add(friend.id, friend);
                    }
                }

                GetFriendsInfo();
            }

        }
        catch (Exception e)
        {
            Debug.LogError("FbApiCallback() Error: " + e.Message + " StackTrace: " + e.StackTrace);

            if (onFriendsListLoadError != null) onFriendsListLoadError();
        }
    }

    /// <summary>
    /// Requires an initialized and logged-in SDK; otherwise it only logs.
    /// </summary>
    void FbFriendsInvite()
    {
        if (!FB.IsInitialized)
		{
            Debug.Log("FbFriendsInvite() FB not initialized.");
            return;
        }

        if (!FB.IsLoggedIn)
        {
            Debug.Log("FbFriendsInvite() FB not logged in.");
            return;
        }

        FB.Mobile.AppInvite(new Uri("https://fb.me/YOUR_FB_APP_LINK_ID"), null, FbAppInviteCallback);
    }

    /// <summary>
    /// Errors and cancellations are only logged; a successful invite needs no further work.
    /// </summary>
    void FbAppInviteCallback(IAppInviteResult result)
    {
        if (result.Error != null)
        {
            Debug.LogError("SocialNetworkController.FbAppInviteCallback() Error: " + result.Error);
            return;
        }

        if (result.Cancelled)
        {
            Debug.Log("SocialNetworkController.FbAppInviteCallback() Invite cancelled.");
            return;
        }
    }

    /// <summary>
    /// Fills nickname and avatar_url asynchronously through FbGetUserInfoCallback; unlike the VK
    /// path, it does not fire onGetUserInfo.
    /// </summary>
    void GetFbUserInfo()
    {
        if (!FB.IsInitialized)
        {
            Debug.Log("GetFbUserInfo() FB not initialized.");
            return;
        }

        if (!FB.IsLoggedIn)
        {
            Debug.Log("GetFbUserInfo() FB not logged in.");
            return;
        }

        Debug.Log("GetFbUserInfo()");
        FB.API("/me/?fields=id,name,picture.width(128).height(128)", HttpMethod.GET, FbGetUserInfoCallback);
    }

    /// <summary>
    /// A Graph error leaves the previous nickname and avatar_url untouched.
    /// </summary>
    void FbGetUserInfoCallback(IGraphResult result)
    {
        try
        {
            if (result.Error != null)
            {
                return;
            }

            nickname = result.ResultDictionary["name"].ToString();
            avatar_url = (string)((Dictionary<string, object>)((Dictionary<string, object>)result.ResultDictionary["picture"])["data"])["url"];
        }
        catch (Exception e)
        {
            Debug.LogError("FbGetUserInfoCallback() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Empty unless Facebook is linked, initialized and logged in, so callers can test for
    /// string.Empty.
    /// </summary>
    public string FbUserId
    {
        get
        {
            if (!IsFbLinked || !FB.IsInitialized || !FB.IsLoggedIn)
            {
                return string.Empty;
            }

            return AccessToken.CurrentAccessToken.UserId;
        }
    }

    /// <summary>
    /// The image URL is built from the ESharedImage name, and ESharedImage.None shares the link
    /// without a picture. The result callback ignores the outcome.
    /// </summary>
    void FbShare(string title, string text, ESharedImage shared_image)
    {
        if (!FB.IsInitialized)
        {
            Debug.Log("FbShare() FB not initialized.");
            return;
        }

        FB.ShareLink(new Uri("https://www.facebook.com/games/?app_id=YOUR_FB_APP_ID"),
            title, text,
            (shared_image == ESharedImage.None) ? null :
            new Uri("http://www.game-site.example/clicker/images/shared_images/" + shared_image.ToString() + ".jpg"),
            (IShareResult result) => { });
    }

    #endregion

    #region --- SN Vk server ---

    /// <summary>
    /// When the plugin already has a session, the LoggedIn handler is called directly so the
    /// post-login steps still run.
    /// </summary>
    public void VkLogin()
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            VkApi.VkApiInstance.Login();
            return;
        }
        else
        {
            VkApiInstance_LoggedIn();
        }
    }

    void VkLogout()
    {
        if (VkApi.VkApiInstance.IsUserLoggedIn)
        {
            VkApi.VkApiInstance.Logout();
        }

        IsVkLinked = false;
    }

    /// <summary>
    /// Fires the friends error only when a fetch was waiting on this login, and clears that pending
    /// flag at the same time.
    /// </summary>
    void VkApiInstance_AccessDenied(object sender, com.playGenesis.VkUnityPlugin.Error e)
    {
        Log.Add("VkApiInstance_AccessDenied() Error code: {0} Error message: {1}", e.error_code, e.error_msg);

        if (_vk_need_get_friends && onFriendsListLoadError != null)
        {
            _vk_need_get_friends = false;
            onFriendsListLoadError();
        }
    }

    /// <summary>
    /// The flags are saved before the pending friends fetch and onLoginSuccessful run, so those see
    /// VK as the only linked network. The profile and group requests use VkUserId, which depends on
    /// IsVkLinked being set above.
    /// </summary>
    void VkApiInstance_LoggedIn()
    {
        IsVkLinked = true;
        IsOkLinked = false;
        IsFbLinked = false;
        SavePrefs();

        if (_vk_need_get_friends)
        {
            GetVkFriendsList();
        }

        if (onLoginSuccessful != null)
        {
            onLoginSuccessful();
        }

        GetUserVkInfo();
        GetUserVkJoinedGroups();

        Connection.SendSnAuthInfo();
    }

    /// <summary>
    /// Persisted at once, so the next Start does not try to log back into VK.
    /// </summary>
    void VkApiInstance_LoggedOut()
    {
        IsVkLinked = false;
        SavePrefs();
    }

    /// <summary>
    /// A single execute call runs three API methods on the server: the friends with photo_100, the
    /// friends using the app, and the invitable friends. The plugin may retry it up to 3 times.
    /// </summary>
    void GetVkFriendsList()
    {
        _vk_need_get_friends = false;

        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("GetVkFriendsList() VK not logged in.");
            _vk_need_get_friends = true;
            VkLogin();
            return;
        }
        
        Debug.Log("GetVkFriendsList()");
        VKRequest request = new VKRequest()
        {
            url = "execute?code=return { \"f\": API.friends.get({fields: \"photo_100\"}), \"af\": API.friends.getAppUsers(), \"fi\": API.apps.getFriendsList({count: 5000, type: \"invite\"}) };",
            CallBackFunction = VKFriendsCallback,
            attempt = 3
        };

        VkApi.VkApiInstance.Call(request);
    }

    /// <summary>
    /// Only the "f" items fill friends_tmp. The "af" and "fi" lists are still cast, so a missing or
    /// malformed part of the response throws and is reported as a load error.
    /// </summary>
    void VKFriendsCallback(VKRequest request)
    {
        try
        {
            if (request.error != null)
            {
                Debug.LogError("VKFriendsCallback() error! Code: " + request.error.error_code + " Message: " + request.error.error_msg);

                if (onFriendsListLoadError != null) onFriendsListLoadError();
                return;
            }

            var response_json = Json.Deserialize(request.response) as Dictionary<string, object>;
            var friends_data = (Dictionary<string, object>)response_json["response"];

            var friends_array = (List<object>)((Dictionary<string, object>)friends_data["f"])["items"];
            var app_friends = (List<object>)friends_data["af"];
            var invitable_friends = (List<object>)((Dictionary<string, object>)friends_data["fi"])["items"];

            friends_tmp.Clear();
            foreach (var friend_block in friends_array)
            {
                var friend_data = VKUser.Deserialize(friend_block);

                var friend = new Friend();
                friend.id = friend_data.id.ToString();
                friend.nickname = friend_data.first_name + " " + friend_data.last_name;
                friend.avatar_url = friend_data.photo_100;                
                friends_tmp.Add(friend.id, friend);
            }

            GetFriendsInfo();
        }
        catch (Exception e)
        {
            Debug.LogError("VKFriendsCallback() Error: " + e.Message + " StackTrace: " + e.StackTrace);

            if (onFriendsListLoadError != null) onFriendsListLoadError();
        }        
    }

    /// <summary>
    /// The friend id is appended to the request URL as given, with fixed invite text and name.
    /// </summary>
    void VkFriendInvite(string sn_friend_id)
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("VkFriendInvite() VK not logged in.");
            return;
        }

        var request = new VKRequest()
        {
            url = "apps.sendRequest?user_id=" + sn_friend_id + "&text=Присоединяйся!&type=invite&name=friend_invite",
            CallBackFunction = VkOnAppSendRequest
        };

        VkApi.VkApiInstance.Call(request);
    }

    public void VkOnAppSendRequest(VKRequest request)
    {
        if (request.error != null)
        {
            Debug.LogError("VkOnAppSendRequest() error! Code: " + request.error.error_code + " Message: " + request.error.error_msg);
            return;
        }
    }

    /// <summary>
    /// Both checks read joined_vk_groups, which stays empty until VkJoinedGroupsCallback runs after
    /// a VK login, so they return false before then.
    /// </summary>
    public bool IsJoinedToOurVKGroup()
    {
        return joined_vk_groups.Contains(ourVKGroupId);
    }
    public bool IsJoinedToVKGamesGroup()
    {
        return joined_vk_groups.Contains(vkGamesGroupId);
    }
    public void JoinToOurVKGroup()
    {
        VkGroupJoin(ourVKGroupId);
    }
    public void JoinToVKGamesGroup()
    {
        VkGroupJoin(vkGamesGroupId);
    }
    public void OpenOurVKGroup()
    {
        Application.OpenURL("https://vk.com/example_group");
    }
    public void OpenVKGamesGroup()
    {
        Application.OpenURL("https://vk.com/vkgames");
    }

    /// <summary>
    /// On success VkGroupJoinCallback reloads the joined groups, so the checks above reflect the
    /// join.
    /// </summary>
    public void VkGroupJoin(string group_id)
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("VkGroupJoin() VK not logged in.");
            return;
        }

        var request = new VKRequest()
        {
            url = "groups.join?group_id=" + group_id,
            CallBackFunction = VkGroupJoinCallback
        };

        VkApi.VkApiInstance.Call(request);
    }

    public void VkGroupJoinCallback(VKRequest request)
    {
        if (request.error != null)
        {
            Debug.LogError("VkGroupJoinCallback() error! Code: " + request.error.error_code + " Message: " + request.error.error_msg);
            return;
        }

        Debug.Log("VkGroupJoinCallback() User joined to group.");
        GetUserVkJoinedGroups();
    }

    /// <summary>
    /// The user id comes from VkUserId, which is empty unless VK is linked and logged in.
    /// </summary>
    void GetUserVkJoinedGroups()
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("GetVkFriendsList() VK not logged in.");
            return;
        }

        Debug.Log("GetUserVkJoinedGroups()");
        VKRequest request = new VKRequest()
        {
            url = "groups.get?user_id=" + VkUserId,
            CallBackFunction = VkJoinedGroupsCallback,
            attempt = 3
        };

        VkApi.VkApiInstance.Call(request);
    }

    /// <summary>
    /// The set is replaced, not extended. Group ids are stored as strings so they can be compared
    /// with the string constants below.
    /// </summary>
    void VkJoinedGroupsCallback(VKRequest request)
    {
        try
        {
            if (request.error != null)
            {
                Debug.LogError("VkJoinedGroupsCallback() error! Code: " + request.error.error_code + " Message: " + request.error.error_msg);
                return;
            }

            var response_json = Json.Deserialize(request.response) as Dictionary<string, object>;
            var response_block = (Dictionary<string, object>)response_json["response"];
            var joined_groups = (List<object>)response_block["items"];

            joined_vk_groups.Clear();

            foreach (var item in joined_groups)
            {
                joined_vk_groups.Add(item.ToString());
            }

            if (onJoinedToVkGroupsUpdate != null) onJoinedToVkGroupsUpdate();
        }
        catch (Exception e)
        {
            Debug.LogError("VkJoinedGroupsCallback() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    public Action onJoinedToVkGroupsUpdate;
    private const string ourVKGroupId = "142815789";
    private const string vkGamesGroupId = "78616012";
    /// <summary>
    /// Filled only by VkJoinedGroupsCallback and cleared there before each refill.
    /// </summary>
    public HashSet<string> joined_vk_groups = new HashSet<string>();

    /// <summary>
    /// Asks for the current user's profile; VkGetInfoCallback fills nickname and avatar_url.
    /// </summary>
    void GetUserVkInfo()
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("GetUserVkInfo() VK not logged in.");
            return;
        }

        Debug.Log("GetUserVkInfo()");
        VKRequest request = new VKRequest()
        {
            url = "users.get?fields=id,first_name,last_name,nickname,has_photo,photo_100",
            CallBackFunction = VkGetInfoCallback,
            attempt = 3
        };

        VkApi.VkApiInstance.Call(request);
    }

    /// <summary>
    /// Reads the first element of the response array. avatar_url changes only when has_photo is
    /// "1"; otherwise the earlier value is kept until ClearUserInfo.
    /// </summary>
    void VkGetInfoCallback(VKRequest request)
    {
        try
        {
            if (request.error != null)
            {
                Debug.LogError("VkGetInfoCallback() error! Code: " + request.error.error_code + " Message: " + request.error.error_msg);
                return;
            }

            var response_json = Json.Deserialize(request.response) as Dictionary<string, object>;
            var response_block = (Dictionary<string, object>)((List<object>)response_json["response"])[0];

            nickname = response_block["first_name"] + " " + response_block["last_name"];

            if (response_block["has_photo"].ToString() == "1")
            {
                avatar_url = response_block["photo_100"].ToString();
            }

            if (onGetUserInfo != null) onGetUserInfo();

        }
        catch (Exception e)
        {
            Debug.LogError("VkGetInfoCallback() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Returns empty unless VK is linked and the plugin reports a logged-in user, so requests built
    /// from it carry an empty id otherwise.
    /// </summary>
    public string VkUserId
    {
        get
        {
            if (!IsVkLinked || !VkApi.VkApiInstance.IsUserLoggedIn)
            {
                return string.Empty;
            }

            return VkApi.CurrentToken.user_id;
        }
    }

    /// <summary>
    /// Uses the image cached on disk when present; otherwise it downloads it for this share only,
    /// without saving it.
    /// </summary>
    IEnumerator VkShareProcess(string title, string text, ESharedImage shared_image)
    {
        if (!VkApi.VkApiInstance.IsUserLoggedIn)
        {
            Debug.Log("VkShareProcess() VK not logged in.");
            yield break;
        }

        List<ShareImage> img_list = null;
        if (shared_image != ESharedImage.None)
        {
            var image_data = GetImageDataForShare(shared_image);
            if (image_data == null)
            {
                WWW www = new WWW(Connection.GetUrlForSharedImage(shared_image));
                yield return www;
                // A failed download cancels the whole share rather than posting without the
                // picture.
                if (www.error != null)
                {
                    Log.AddError("SocialNetworkLoader.VkShareProcess() " + www.error);
                    yield break;
                }
                image_data = www.bytes;
            }

            if (image_data != null)
            {
                img_list = new List<ShareImage>();
                var img = new ShareImage()
                {
                    data = image_data,
                    imageName = "sharedimage.jpg",
                    imagetype = ImageType.Jpeg
                };
                img_list.Add(img);
            }
        }

        // The post carries the text, the optional image and the app link; the outcome is only
        // logged by VkOnShareFinished.
        var vkShare = new VKShare(VkOnShareFinished, text, img_list, "https://vk.com/appYOUR_VK_APP_ID", 0L);
        vkShare.Share();

        yield return null;
    }

    void VkOnShareFinished(VKRequest request)
    {
        if (request.error != null)
        {
            Debug.LogError("VkOnShareFinished() Error! code: " + request.error.error_code + " message: " + request.error.error_msg);
            return;
        }
        
        Debug.Log("VkOnShareFinished() Succesfully finished sharing");
    }
    #endregion

    #region --- SN Odnoklassniki ---

    /// <summary>
    /// Init and Auth are asynchronous; OK_LoginResult receives the auth outcome. A failed Init only
    /// reports an error when a friends fetch was waiting, and when the SDK is initialized and
    /// logged in nothing happens here.
    /// </summary>
    void OK_Initialize()
    {
        if (!OK.IsInitialized)
        {
            OK.Init(delegate(bool success)
                    {
                        if (success)
                        {
                            Debug.Log("OK_Initialize() Initialize success.");
                            OK.Auth(OK_LoginResult);
                        }
                        else if (_ok_need_get_friends)
                        {
                            _ok_need_get_friends = false;
                            if (onFriendsListLoadError != null) onFriendsListLoadError();
                        }
                    }
            );
        }
        else if (!OK.IsLoggedIn)
        {
            OK.Auth(OK_LoginResult);
        }
    }

    /// <summary>
    /// Mirrors the VK handler: the flags are made exclusive and saved, a waiting friends fetch
    /// resumes, and Connection is informed.
    /// </summary>
    void OK_LoginResult(bool success)
    {
        if (success)
        {
            IsOkLinked = true;
            IsVkLinked = false;
            IsFbLinked = false;
            SavePrefs();

            if (_ok_need_get_friends)
            {
                GetOKFriendsList();
            }

            if (onLoginSuccessful != null)
            {
                onLoginSuccessful();
            }

            Connection.SendSnAuthInfo();
        }
        else if (_ok_need_get_friends)
        {
            _ok_need_get_friends = false;
            if (onFriendsListLoadError != null) onFriendsListLoadError();
        }
    }

    /// <summary>
    /// Covers the already-logged-in case, where OK_Initialize does nothing; that path sets the
    /// flags and fires onLoginSuccessful but neither resumes a pending fetch nor calls
    /// Connection.SendSnAuthInfo.
    /// </summary>
    public void OK_Login()
    {
        OK_Initialize();

        if (OK.IsInitialized && OK.IsLoggedIn)
        {
            IsOkLinked = true;
            IsVkLinked = false;
            IsFbLinked = false;
            SavePrefs();

            if (onLoginSuccessful != null)
            {
                onLoginSuccessful();
            }
        }
    }

    void OkLogout()
    {
        if (OK.IsInitialized && OK.IsLoggedIn)
        {
            OK.Logout();
        }

        IsOkLinked = false;
    }

    /// <summary>
    /// Uids are sent to GetOKFriendsInfo in batches of 100. For example, 250 uids give batches of
    /// 100, 100 and 50, three workers, and one merge after the last reply. Not being initialized or
    /// logged in marks the fetch as pending and starts the login first.
    /// </summary>
    void GetOKFriendsList()
    {
        try
        {
            if (!OK.IsInitialized)
            {
                Debug.Log("OK_Initialize() FB not initialized.");
                _ok_need_get_friends = true;
                OK_Initialize();
                return;
            }

            if (!OK.IsLoggedIn)
            {
                Debug.Log("OK_Initialize() FB not LoggedIn.");
                _ok_need_get_friends = true;
                OK_Initialize();
                return;
            }

            // Reset before the request so counts and friends_tmp from an earlier fetch do not mix
            // with this one.
            _ok_get_friends_info_workers_count = 0;
            friends_tmp.Clear();

            OK.API("friends.get",
                (response) =>
                {
                    // An error object means the uid array is not used; the error code and message
                    // are read but not passed on.
                    if (response.Object != null && response.Object.ContainsKey("error_code"))
                    {
                        var err_code = response.Object["error_code"].ToString();
                        var err_msg = response.Object["error_msg"].ToString();

                        if (onFriendsListLoadError != null)
                            onFriendsListLoadError();
                    }
                    else if (response.Array.Count > 0)
                    {
                        List<string> uid_batch = new List<string>();

                        foreach (var uid in response.Array)
                        {
                            uid_batch.Add(uid.ToString());

                            if (uid_batch.Count >= 100)
                            {
                                GetOKFriendsInfo(uid_batch);
                                uid_batch = new List<string>();
                            }
                        }

                        // The last partial batch; it is empty when the count is an exact multiple
                        // of 100, and GetOKFriendsInfo ignores empty batches.
                        GetOKFriendsInfo(uid_batch);
                    }
                    else
                    {
                        // With no friends, friends_tmp is empty, so GetFriendsInfo fires
                        // onFriendsListLoaded without asking the server.
                        GetFriendsInfo();
                    }
                }
            );
        }
        catch (Exception e)
        {
            Debug.LogError("GetOKFriends() Error: " + e.Message + " StackTrace: " + e.StackTrace);

            if (onFriendsListLoadError != null) onFriendsListLoadError();
        }
    }

    string[] _ok_friends_fields = new string[] { "name", "pic128x128" };

    /// <summary>
    /// The counter goes up before each request and down in each reply, and GetFriendsInfo runs once
    /// it reaches zero, after every batch has been added to friends_tmp.
    /// </summary>
    void GetOKFriendsInfo(List<string> uid_batch)
    {
        if (uid_batch != null && uid_batch.Count > 0)
        {
            _ok_get_friends_info_workers_count++;

            OK.GetInfo(delegate(OKUserInfo[] result)
                {
                    _ok_get_friends_info_workers_count--;

                    foreach (var user_info in result)
                    {
                        var friend = new Friend();
                        friend.id = user_info.uid;
                        friend.nickname = user_info.name;
                        friend.avatar_url = user_info.pic128x128;
                        friends_tmp.Add(friend.id, friend);
                    }

                    if (_ok_get_friends_info_workers_count <= 0)
                    {
                        GetFriendsInfo();
                    }
                },
                uid_batch.ToArray(),
                _ok_friends_fields,
                true
            );
        }
    }

    public string OkUserId
    {
        get
        {
            if (!IsOkLinked || !OK.IsInitialized || !OK.IsLoggedIn)
            {
                return string.Empty;
            }

            return string.Empty;
        }
    }
    #endregion

    #region --- Save/Load Cache ---

    /// <summary>
    /// Rebuilds friends from the cache file; rabbits_total is set only when the saved item has it.
    /// Read or parse errors are logged and leave the dictionary as it was before the failing step.
    /// </summary>
    void LoadFriends()
    {
        try
        {
            if (File.Exists(friends_info_cache_path))
            {
                var data = File.ReadAllBytes(friends_info_cache_path);
                var friends_msg = ProtoUtils.deserialize<TMsg_FriendsInfoList>(data, false);

                friends.Clear();
                foreach (var m in friends_msg.items)
                {
                    var friend = new Friend();
                    friend.id = m.id;
                    friend.nickname = m.nickname;
                    friend.avatar_url = m.avatar_url;

                    if (m.rabbits_totalSpecified)
                    {
                        friend.rabbits_total = m.rabbits_total;
                    }

                    friends.Add(friend.id, friend);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("LoadFriends() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Saves id, nickname, avatar_url and rabbits_total through Friend.GetProtoData; isFake is not
    /// stored.
    /// </summary>
    void SaveFriends()
    {
        try
        {
            var friends_msg = new TMsg_FriendsInfoList();

            foreach (var friend in friends.Values)
            {
                friends_msg.items.Add(friend.GetProtoData());
            }

            var data = ProtoUtils.serialize(friends_msg, false, 3);
            File.WriteAllBytes(friends_info_cache_path, data);
        }
        catch (Exception e)
        {
            Debug.LogError("SaveCachedFriends() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Empties memory and deletes the cache file; deleting a file that does not exist does not
    /// throw in .NET.
    /// </summary>
    void ClearFriends()
    {
        friends.Clear();

        try
        {
            File.Delete(friends_info_cache_path);
        }
        catch (Exception e)
        {
            Debug.LogError("ClearFriendsCache() Error: " + e.Message + " StackTrace: " + e.StackTrace);
        }
    }

    #endregion

    /// <summary>
    /// Missing keys default to 0, so a fresh install starts with no network linked.
    /// </summary>
    void LoadPrefs()
    {
        IsFbLinked = PlayerPrefs.GetInt("is_fb_linked", 0) == 1;
        IsVkLinked = PlayerPrefs.GetInt("is_vk_linked", 0) == 1;
        IsOkLinked = PlayerPrefs.GetInt("is_ok_linked", 0) == 1;
    }

    /// <summary>
    /// PlayerPrefs.Save writes the flags to storage at once instead of waiting for the app to quit.
    /// </summary>
    void SavePrefs()
    {
        PlayerPrefs.SetInt("is_fb_linked", IsFbLinked ? 1 : 0);
        PlayerPrefs.SetInt("is_vk_linked", IsVkLinked ? 1 : 0);
        PlayerPrefs.SetInt("is_ok_linked", IsOkLinked ? 1 : 0);
        PlayerPrefs.Save();
    }

    //IMAGES FOR SHARE:

    bool need_check_shared_images = true;
    /// <summary>
    /// Guards against a second download chain starting while one is running, for example when the
    /// network state flips during a download. need_check_shared_images stops checks once every
    /// image exists.
    /// </summary>
    bool is_shared_image_loading = false;

    /// <summary>
    /// Walks every ESharedImage except None and starts a download for the first missing file only.
    /// Each successful download calls back here, so images arrive one at a time; when none are
    /// missing, the check is switched off for this session.
    /// </summary>
    void CheckImagesForShare()
    {
        if (!NetworkManager.isInternetAvailable || !need_check_shared_images || is_shared_image_loading)
            return;

        foreach (var image in (ESharedImage[])Enum.GetValues(typeof(ESharedImage)))
        {
            if (image == ESharedImage.None)
                continue;

            if (!CheckImageForShareExists(image))
            {
                Log.Add("SocialNetworkController.CheckImagesForShare() Attempt to load shared image: {0}", image);
                StartCoroutine(LoadSharedImage(image));
                return;
            }
        }

        need_check_shared_images = false;
    }

    /// <summary>
    /// The busy flag is cleared before the 60-second wait, so a network-state change can start a
    /// new check during the pause.
    /// </summary>
    IEnumerator LoadSharedImage(ESharedImage shared_image)
    {
        is_shared_image_loading = true;

        WWW www = new WWW(Connection.GetUrlForSharedImage(shared_image));
        yield return www;

        if (www.error != null)
        {
            Log.AddError("SocialNetworkController.LoadSharedImage() Error on load: " + www.error);
            is_shared_image_loading = false;
            yield return new WaitForSeconds(60.0f);
            CheckImagesForShare();
            yield break;
        }

        try
        {
            // Saved as "<enum name>.jpg", the same path CheckImageForShareExists and
            // GetImageDataForShare use.
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, shared_image.ToString() + ".jpg"), www.bytes);
            Log.Add("SocialNetworkController.LoadSharedImage() Success loaded image: " + shared_image);
            www.Dispose();
            Resources.UnloadUnusedAssets();
            is_shared_image_loading = false;
            CheckImagesForShare();
        }
        catch (Exception e)
        {
            Log.AddError("SocialNetworkController.LoadSharedImage() Error on save image: {0} Message: {1} StackTrace: {2}", shared_image, e.Message, e.StackTrace);
            // Only here: a success clears it itself before it starts the next download.
            is_shared_image_loading = false;
        }
    }

    /// <summary>
    /// Returns null for None or when the file is not on disk yet; VkShareProcess then downloads the
    /// image instead.
    /// </summary>
    public byte[] GetImageDataForShare(ESharedImage shared_image)
    {
        if (shared_image == ESharedImage.None)
            return null;

        if (CheckImageForShareExists(shared_image))
        {
            return File.ReadAllBytes(Path.Combine(Application.persistentDataPath, shared_image.ToString() + ".jpg"));
        }

        return null;
    }

    public bool CheckImageForShareExists(ESharedImage shared_image)
    {
        if (shared_image == ESharedImage.None)
            return false;

        return File.Exists(Path.Combine(Application.persistentDataPath, shared_image.ToString() + ".jpg"));
    }

    /// <summary>
    /// Does nothing for an empty URL or a missing callback. The URL is passed back with the texture
    /// so callers can match replies to requests.
    /// </summary>
    public void LoadAvatar(string url, Action<Texture2D, string> onLoaded)
    {
        if (string.IsNullOrEmpty(url) || onLoaded == null)
            return;

        var www = new WWW(url);
        StartCoroutine(WaitAvatarLoad(www, url, onLoaded));
    }

    /// <summary>
    /// Download errors are only logged, and exceptions thrown by onLoaded are swallowed, so the
    /// caller is never told of a failure.
    /// </summary>
    IEnumerator WaitAvatarLoad(WWW www, string texture_url, Action<Texture2D, string> onLoaded)
    {
        yield return www;

        if (www.error != null)
        {
            Log.AddError("SocialNetworkLoader.WaitAvatarLoad() " + www.error);
            yield break;
        }

        try
        {
            if (www.texture != null) onLoaded(www.texture, texture_url);
        }
        catch
        {}

        yield return null;
    }

    #endregion

    /// <summary>
    /// Used both for network fetch results in friends_tmp and for confirmed friends; isFake marks
    /// the player's own rating entry.
    /// </summary>
    public class Friend
    {
        public string id;
        public string nickname;
        public string avatar_url;

        public bool isFake;
        
        public double rabbits_total;

        public Friend()
        {
        }

        /// <summary>
        /// Builds the cache and proto form of the friend; isFake is left out.
        /// </summary>
        public TMsg_FriendInfo GetProtoData()
        {
            return new TMsg_FriendInfo()
            {
                id = this.id,
                nickname = this.nickname,
                avatar_url = this.avatar_url,
                rabbits_total = this.rabbits_total
            };
        }
    }
}
