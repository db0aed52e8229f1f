/*
 * Holds the session with the game service and sends its HTTP form requests: login, game-save
 * upload and download, social ids and friend lookup. Start chooses between a Google Play Games
 * sign-in, which calls Login on success, and a direct Login; LoginResponse stores user_id and
 * session_key and then calls LoadGameData. Every request runs as a coroutine on Instance through
 * RequestEnumerator, which turns the reply into an error code and optional payload for a
 * per-request handler. When a login or social-id update fails with response_error, Update repeats
 * it ten seconds later. Awake must have set Instance before any static request method is called.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MyProtoClasses;
using GooglePlayGames;

public class Connection : MonoBehaviour
{
	public static string service_url = "https://game-service.example/clicker/";
	public static Connection Instance = null;
	public static bool isSocialLinked = false;
	public static bool isWaitingServerLoginResponse;
	public static int user_id { get; private set; }
	public static string session_key { get; private set; }
	public static EUserType user_type;
	/// <summary>
	/// Read from SystemInfo on every access; identifies the device in the query string of the
	/// requests below.
	/// </summary>
	public static string deviceUniqueId
	{
		get
		{
			return SystemInfo.deviceUniqueIdentifier;
		}
	}

  public static Action onSocialLogout;
  public static Action onSocialLogin;

    void Awake()
    {
        // Session values start empty here, so isLoggedIn is false until a login response arrives.
        Instance = this;
        user_id = 0;
        session_key = string.Empty;
        user_type = EUserType.indefinite;

		GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
			.Build();
		PlayGamesPlatform.InitializeInstance(config);
    }

	void Start()
    {
		// The stored flag survives restarts; LoginToSocialNetwork sets it to 1 on success and
		// Logout sets it back to 0.
		isSocialLinked = PlayerPrefs.GetInt("is_social_linked", 0) == 1;
		bool isGooglePlayServicesAvailable = false;
		// A throwing availability check counts as services missing, so Start falls back to a
		// direct Login unless the stored flag is set.
		try
		{
			isGooglePlayServicesAvailable = SocialNetworkController.IsGooglePlayServicesAvailable();
		}
		catch (Exception)
		{
		}
		Log.Add("Google play services installed and updated: {0}", isGooglePlayServicesAvailable);
		//если уже входили в аккаунт Google. Либо это первый запуск на android, то входим в гугл клиент. Иначе просто логинимся в игру
		if(isSocialLinked || (isGooglePlayServicesAvailable && (SocialNetworkController.Instance.isFirstLaunch)))		
		{
			LoginToSocialNetwork();
		} else {
			Login();
		}

		// Once the connection comes back, LoadGameData tries again; its own guards skip the
		// request when data was already received or no user is logged in.
		NetworkManager.onStateChanged += OnInternetStateChange;
    }

	void OnInternetStateChange()
	{
		if(NetworkManager.isInternetAvailable)
		{
			LoadGameData();
		}
	}

	/// <summary>
	/// Retry state shared by the static methods and polled in Update; the response handlers set a
	/// flag and a time, and Update clears the flag before calling again.
	/// </summary>
	private static bool _need_login_after_fail = false;
	private static DateTime _dt_next_attempt_to_login = DateTime.Now;
	private static bool _need_retry_send_sn_auth_info = false;
	private static DateTime _dt_next_attempt_to_send_auth_info = DateTime.Now;

	void Update()
	{
		if(_need_login_after_fail && _dt_next_attempt_to_login < DateTime.Now)
		{
			_need_login_after_fail = false;
			Connection.Login();
		}

		// The social-id retry waits for SocialNetworkController.Instance because SendSnAuthInfo
		// reads its ids.
		if(SocialNetworkController.Instance != null && _need_retry_send_sn_auth_info && _dt_next_attempt_to_send_auth_info < DateTime.Now)
		{
			_need_retry_send_sn_auth_info = false;
			Connection.SendSnAuthInfo();
		}
	}

	public static void LoginToSocialNetwork()
	{
		if(Debug.isDebugBuild) Debug.Log("Connection.InitializeAndLogin() Login to google play.");

		// On success Login runs while the platform reports authenticated, so it can send the
		// platform user id; onSocialLogin and achievement loading follow after that request has
		// been started.
		GooglePlayGames.PlayGamesPlatform.Instance.Authenticate((bool success) => {
			Debug.Log("Connection.InitializeAndLogin() Authenticate result: " + success);


			if(success)
			{
				user_type = EUserType.google_play_user;

				//запомнили, что логинились в гугл клиент
				PlayerPrefs.SetInt("is_social_linked", 1);
				isSocialLinked = true;
				Login();

			  if (onSocialLogin != null)
			  {
			    onSocialLogin();
			  }

				if(SocialNetworkController.Instance != null)
				{
				  SocialNetworkController.Instance.LoadAchievements();
				}
			}
			else
			{
				//c GPM выход не работает, сбрасываем инфу, чтобы не перезаходил
				Logout();
			}
		});
	}

  public static void Logout()
  {
    Log.AddWarning("Connection.Logout()");

    // Clearing _need_login_after_fail stops a pending ten-second login retry from running after
    // the logout.
    user_type = EUserType.indefinite;
    session_key = string.Empty;
    user_id = 0;
    isSocialLinked = false;
    _need_login_after_fail = false;
    PlayerPrefs.SetInt("is_social_linked", 0);

    if (onSocialLogout != null)
    {
      onSocialLogout();
    }
  }

	private static void Login()
	{
		// Clearing the session first makes isLoggedIn read false until LoginResponse stores the
		// new values, so LoadGameData is skipped meanwhile.
		isWaitingServerLoginResponse = true;
		_need_login_after_fail = false;
		user_id = 0;
		session_key = string.Empty;


		WWWForm form = new WWWForm();
		// Stays empty when Play Games is not authenticated, so the server receives an empty
		// user_id field.
		string google_user_id = string.Empty;
		if (PlayGamesPlatform.Instance.IsAuthenticated())
		{
			google_user_id = PlayGamesPlatform.Instance.localUser.id;
		}
		
		form.AddField("platform_id", (int)Application.platform);
		form.AddField("user_type_id", (int)user_type);
		form.AddField("user_id", google_user_id);
		if(SocialNetworkController.Instance != null)
		{
			string fb_user_id = SocialNetworkController.Instance.FbUserId;
			string vk_user_id = SocialNetworkController.Instance.VkUserId;
			string ok_user_id = SocialNetworkController.Instance.OkUserId;
			form.AddField("fb_id", fb_user_id);
			form.AddField("vk_id", vk_user_id);
			form.AddField("ok_id", ok_user_id);
		}

		// The device snapshot from GetDeviceInfo is sent as serialized binary next to the text
		// fields.
		byte[] buffer = ProtoUtils.serialize<TMsg_DeviceInfo>(GetDeviceInfo(), false, 3);
		form.AddBinaryData("device_info", buffer);

		string url = string.Format("{0}service.aspx?action=login&device_unique_id={1}", service_url, deviceUniqueId);
		WWW www = new WWW(url, form);

		Instance.StartCoroutine(Instance.RequestEnumerator(www, (EResponseError error, byte[] data) => {
			LoginResponse(error, data);
		}));
	}

	private static void LoginResponse(EResponseError error, byte[] data)
	{
		//если ошибка, то вырубаем ввод клика, пока не войдём
		if(error != EResponseError.success || data == null)
		{
			Log.AddWarning("Connection.LoginResponse() Error: " + error.ToString());
			isWaitingServerLoginResponse = false;
			if(error == EResponseError.response_error) //если нет интернета или связи с сервером, то пробуем перезайти в аккаунт каждые 10 сек.
			{
				_dt_next_attempt_to_login = DateTime.Now.AddSeconds(10);
				_need_login_after_fail = true;
			}
			// Other error codes schedule nothing, so login is not retried automatically.
			return;
		}

		TMsg_LoginResponse response = ProtoUtils.deserialize<TMsg_LoginResponse>(data, false);

		Connection.user_id = response.user_id;
		Connection.session_key = response.session_key;
		isWaitingServerLoginResponse = false;


		// Fetching the server save needs the fresh session, so it runs only after the values above
		// are stored.
		LoadGameData();
	}

	public bool isLoggedIn
	{
		get
		{
			// Only a positive id counts; Awake, Login and Logout all set it to 0.
			return user_id > 0;
		}
	}

	public static void SendSnAuthInfo()
	{
		_need_retry_send_sn_auth_info = false;
		WWWForm form = new WWWForm();
		
		form.AddField("platform_id", (int)Application.platform);
		form.AddField("user_type_id", (int)user_type);
		string fb_user_id = SocialNetworkController.Instance.FbUserId;
		string vk_user_id = SocialNetworkController.Instance.VkUserId;
		string ok_user_id = SocialNetworkController.Instance.OkUserId;
		form.AddField("fb_id", fb_user_id);
		form.AddField("vk_id", vk_user_id);
		form.AddField("ok_id", ok_user_id);
		
		string url = string.Format("{0}service.aspx?action=update_sn_auth_info&device_unique_id={1}", service_url, SystemInfo.deviceUniqueIdentifier);
		WWW www = new WWW(url, form);
		
		Instance.StartCoroutine(Instance.RequestEnumerator(www, (EResponseError error, byte[] data) => {
			SendSnAuthInfoResponse(error, data);
		}));
	}
	
	private static void SendSnAuthInfoResponse(EResponseError error, byte[] data)
	{
		if(error != EResponseError.success)
		{
			if(error == EResponseError.response_error) //если нет интернета или связи с сервером, то пробуем отправить повторно через 10 сек.
			{
				_dt_next_attempt_to_send_auth_info = DateTime.Now.AddSeconds(10);
				_need_retry_send_sn_auth_info = true;
			}
			// Any other error code is dropped without a retry.
			return;
		}
	}

	/// <summary>
	/// Sends whatever session values are current; an exception while building the request is logged
	/// instead of thrown.
	/// </summary>
	public static void SaveGameData(TMsg_SavedData msg)
	{
		try
		{
			WWWForm form = new WWWForm();
			form.AddField("user_id", Connection.user_id);
			form.AddField("session_key", Connection.session_key);
			form.AddBinaryData("game_data", ProtoUtils.serialize<TMsg_SavedData>(msg, false, 3));
			
			string url = string.Format("{0}service.aspx?action=save_game_data&device_unique_id={1}",  service_url, deviceUniqueId);
			WWW www = new WWW(url, form);
			
			Instance.StartCoroutine(Instance.RequestEnumerator(www, (EResponseError error, byte[] data) => {
				SaveGameDataResponse(error, data);
			}));
		}
		catch(Exception ex)
		{
			Log.AddError("Connection.SaveGameData() error. ex {0}, stacktrace {1}", ex, ex.StackTrace);
		}
	}
	
	private static void SaveGameDataResponse(EResponseError error, byte[] data)
	{
		if(error != EResponseError.success || data == null)
		{
			return;
		}

		TMsg_SaveGameDataResponse result = ProtoUtils.deserialize<TMsg_SaveGameDataResponse>(data, false);
	}

	public static void LoadGameData()
	{
		// Runs at most until one successful response: LoadGameDataResponse sets isSavedDataGot,
		// after which further calls return here.
		if(Root.Instance.serverSaveInfo.isSavedDataGot) return;
		if(Instance.isLoggedIn == false) return;

		WWWForm form = new WWWForm();
		form.AddField("user_id", Connection.user_id);
		form.AddField("session_key", Connection.session_key);
		
		string url = string.Format("{0}service.aspx?action=load_game_data&device_unique_id={1}",  service_url, deviceUniqueId);
		WWW www = new WWW(url, form);
		
		Instance.StartCoroutine(Instance.RequestEnumerator(www, (EResponseError error, byte[] data) => {
			LoadGameDataResponse(error, data);
		}));
	}
	
	private static void LoadGameDataResponse(EResponseError error, byte[] data)
	{
		if(error != EResponseError.success) return;
		// Set on any success reply, even one without payload, so an empty server save also stops
		// later load attempts.
		Root.Instance.serverSaveInfo.isSavedDataGot = true;
		if(data == null) return;

		try
		{
			TMsg_SavedData msg = ProtoUtils.deserialize<TMsg_SavedData>(data, false);
            // The server save is offered only when it has more rabbits in total than the local
            // one: local 500 against server 800 stores the server data and raises
            // onNeedSelectSave, while server 500 against local 800 keeps the local game without
            // asking. With no local controller nothing is offered.
            if(Root.Instance.resourcesController != null && Root.Instance.resourcesController.RabbitsTotal < msg.resourcesController.rabbitsTotal)
			{
				Root.Instance.serverSaveInfo.isNeedToSelectSave = true;
				Root.Instance.serverSaveInfo.serverSavedData = msg;

				if(Root.Instance.serverSaveInfo.onNeedSelectSave != null)
					Root.Instance.serverSaveInfo.onNeedSelectSave();
			}

			Log.Add("LoadGameDataResponse() Loading saves from server.");
		}
		catch(Exception ex)
		{
			Log.AddWarning("Connection.LoadGameDataResponse() Error! Message: {0} StackTrace: {1}", ex.Message, ex.StackTrace);
		}
	}

	public static void GetFriendsInfo(List<string> friends_ids, bool is_vk, bool is_ok, bool is_fb)
	{
		try
		{
			WWWForm form = new WWWForm();
			form.AddField("user_id", Connection.user_id);
			form.AddField("session_key", Connection.session_key);
			// Ids are sent as one comma-joined field, so a list of 12 and 34 becomes 12,34; each
			// network flag goes as 1 or 0.
			form.AddField("friends_ids", string.Join(",", friends_ids.ToArray()));
			form.AddField("is_vk", is_vk ? 1 : 0);
			form.AddField("is_ok", is_ok ? 1 : 0);
			form.AddField("is_fb", is_fb ? 1 : 0);
			
			string url = string.Format("{0}service.aspx?action=get_friends_info&device_unique_id={1}",  service_url, deviceUniqueId);
			WWW www = new WWW(url, form);
			
			Instance.StartCoroutine(Instance.RequestEnumerator(www, (EResponseError error, byte[] data) => {
				GetFriendsInfoResponse(error, data);
			}));
		}
		catch(Exception ex)
		{
			Log.AddError("Connection.GetFriendsInfo() error. ex {0}, stacktrace {1}", ex, ex.StackTrace);
		}
	}

	private static void GetFriendsInfoResponse(EResponseError error, byte[] data)
	{
		if(error != EResponseError.success) return;

		// The decoded list goes to SocialNetworkController.Instance.
		TMsg_FriendsInfoList msg = ProtoUtils.deserialize<TMsg_FriendsInfoList>(data, false);
		SocialNetworkController.Instance.GetFriendsInfoResponse(msg);
	}

	/// <summary>
	/// Builds the path from the enum member's name, so a member named Win maps to
	/// images/shared_images/Win.jpg under service_url.
	/// </summary>
	public static string GetUrlForSharedImage(ESharedImage shared_image)
	{
		return Connection.service_url + "images/shared_images/" + shared_image.ToString() + ".jpg";
	}

	IEnumerator RequestEnumerator(WWW www, Action<EResponseError, byte[]> onResult)
	{
		// Waits for the WWW request to finish before reading error or bytes.
		yield return www;

		// Transport failures reach the handler as response_error with null data, the same code
		// LoginResponse and SendSnAuthInfoResponse use to schedule a retry.
		if(www.error != null)
		{
			Log.AddError("Connection.RequestEnumerator() " + www.error);
			if(onResult != null) onResult(EResponseError.response_error, null);
			yield break;
		}

		if(onResult != null)
		{
			TMsg_ServerResponse response;
			try
			{
				// Every reply is wrapped in TMsg_ServerResponse; a body that does not deserialize
				// is also reported as response_error.
				response = ProtoUtils.deserialize<TMsg_ServerResponse>(www.bytes, false);
			}
			catch(Exception ex)
			{
				Log.AddError("Connection.RequestEnumerator() " + ex.Message);
				onResult(EResponseError.response_error, null);
				yield break;
			}
			// The server's error code is passed through as EResponseError, and the payload only
			// when proto_dataSpecified marks it present; otherwise handlers get null.
			onResult((EResponseError)response.error_code, response.proto_dataSpecified ? response.proto_data : null);
		}

		yield return null;
	}

	/// <summary>
	/// Collects hardware, graphics and screen values at call time; Login serializes the result into
	/// the device_info form field.
	/// </summary>
	public static TMsg_DeviceInfo GetDeviceInfo()
	{
		TMsg_DeviceInfo device_info = new TMsg_DeviceInfo
		{
			platform = (int)Application.platform,
			operatingSystem = SystemInfo.operatingSystem,
			deviceModel = SystemInfo.deviceModel,
			deviceName = SystemInfo.deviceName,
			deviceType = (int)SystemInfo.deviceType,
			deviceUniqueIdentifier = deviceUniqueId,
			
			systemMemorySize = SystemInfo.systemMemorySize,
			
			processorType = SystemInfo.processorType,
			processorCount = SystemInfo.processorCount,
			processorFrequency = SystemInfo.processorFrequency,
			
			supportsVibration = SystemInfo.supportsVibration,
			supportsAccelerometer = SystemInfo.supportsAccelerometer,
			supportsGyroscope = SystemInfo.supportsGyroscope,
			supportsLocationService = SystemInfo.supportsLocationService,
			
			graphicsDeviceID = SystemInfo.graphicsDeviceID,
			graphicsDeviceName = SystemInfo.graphicsDeviceName,
			graphicsDeviceType = (int)SystemInfo.graphicsDeviceType,
			graphicsDeviceVendor = SystemInfo.graphicsDeviceVendor,
			graphicsDeviceVendorID = SystemInfo.graphicsDeviceVendorID,
			graphicsDeviceVersion = SystemInfo.graphicsDeviceVersion,
			graphicsMultiThreaded = SystemInfo.graphicsMultiThreaded,
			maxTextureSize = SystemInfo.maxTextureSize,
			graphicsMemorySize = SystemInfo.graphicsMemorySize,
			graphicsShaderLevel = SystemInfo.graphicsShaderLevel,
			supportedRenderTargetCount = SystemInfo.supportedRenderTargetCount,
			supportsImageEffects = SystemInfo.supportsImageEffects,
			
			display_width = Screen.width,
			display_height = Screen.height,
			display_dpi = Screen.dpi
		};

		return device_info;
	}
}
