/*
 * Queues client log records, groups them into packs of at most 100 and uploads one pack at a time,
 * keeping the queue in a local file across sessions. Add appends to the shared static message, and
 * CreatePackAndSendIfNeed moves records into next_pack when 100 are waiting or the retry time has
 * passed, then starts SendNext if no upload is running. SendProcess clears the pack only when the
 * server answers success; any failure keeps it and the next attempt comes one minute later. Awake
 * must have run before Add records anything.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using MyProtoClasses;
using System.Collections.Generic;

public class ClientLogs : MonoBehaviour
{
	public static ClientLogs Instance = null;
	public static bool send_enabled = true;


	/// <summary>
	/// The first send is possible five seconds after the type initializes; each later attempt moves
	/// this one minute ahead.
	/// </summary>
	private static DateTime dt_next_attempt_to_send = DateTime.Now.AddSeconds(5);
	private static bool is_exists_unsaved_logs = false;
	private static TMsg_ClientLogsSave msg = null;

	private bool is_send_process = false;
	private string client_logs_path = string.Empty;



	void Awake()
	{
		Instance = this;
		client_logs_path = Path.Combine(Application.persistentDataPath, "client_logs.dat");
		LoadData();
		Add(ELogWindow.none, ELogOperation.application_start);
		UnityEngine.SceneManagement.SceneManager.activeSceneChanged += OnActiveSceneChanged;
	}

	public static void Add(ELogWindow window, ELogOperation operation, int value_1 = 0, int value_2 = 0, string text = "")
	{
		// Records added before Awake sets Instance, or while sending is disabled, are dropped.
		if(Instance == null || !ClientLogs.send_enabled) return;

		TMsg_ClientLogRecord client_log = new TMsg_ClientLogRecord();
		client_log.dt_add = DateTime.Now.ToBinary();
		client_log.operation_id = (int)operation;
		client_log.window_id = (int)window;
		client_log.user_id = Connection.user_id;
		client_log.value_1 = value_1;
		client_log.value_2 = value_2;
		client_log.text = text;
		client_log.is_online = NetworkManager.isInternetAvailable;

		if(msg == null)
		{
			msg = new TMsg_ClientLogsSave();
		}

		msg.records.Add(client_log);
		is_exists_unsaved_logs = true;
		Instance.CreatePackAndSendIfNeed();
	}

	void OnActiveSceneChanged(UnityEngine.SceneManagement.Scene previousScene, UnityEngine.SceneManagement.Scene newScene)
	{
		Add(ELogWindow.none, ELogOperation.application_load_level, 0, 0, newScene.name);
	}

	void Update()
	{
		if(!is_send_process && msg != null && dt_next_attempt_to_send < DateTime.Now)
		{
			this.CreatePackAndSendIfNeed();
		}
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus == true)
		{
			SaveData();
		}
	}

	void OnApplicationQuit()
	{
		SaveData();
	}


	private void LoadData()
	{
		try
		{
			Debug.Log("ClientLogs.LoadData()");

			if(File.Exists(client_logs_path))
			{
				byte[] buffer = File.ReadAllBytes(client_logs_path);
				// A restored file may hold a next_pack that was never acknowledged, which is then
				// sent again.
				msg = ProtoUtils.deserialize<TMsg_ClientLogsSave>(buffer, false);
			}
		}
		catch (Exception e)
		{
			Debug.LogError("LoadData() Error: " + e.Message + " StackTrace: " + e.StackTrace);
		}
	}

	private void SaveData()
	{
		try
		{
			Debug.Log("ClientLogs.SaveData()");

			if(msg != null && is_exists_unsaved_logs)
			{
				byte[] buffer = ProtoUtils.serialize<TMsg_ClientLogsSave>(msg, false, 3);
				File.WriteAllBytes(client_logs_path, buffer);
			}

			// If writing throws, this line is skipped and the flag stays set, so the next save
			// tries again.
			is_exists_unsaved_logs = false;
		}
		catch (Exception e)
		{
			Debug.LogError("ClientLogs.SaveData() Error: " + e.Message + " StackTrace: " + e.StackTrace);
		}
	}
	

	private void CreatePackAndSendIfNeed()
	{
		if(msg == null) return;

		if(msg.next_pack == null)
		{
			// Example: with 250 queued records the first pack takes the oldest 100 and leaves 150;
			// after that pack succeeds the next 100 are packed at once, but sending waits until
			// the one-minute mark set below passes and Update picks it up.
			if(msg.records.Count >= 100 || (msg.records.Count > 0 && dt_next_attempt_to_send < DateTime.Now))
			{
				msg.next_pack = new TMsg_ClientLogsPack();
				msg.next_pack.unique_id = Utils.MD5(DateTime.Now.ToString());
				is_exists_unsaved_logs = true;

				while(msg.next_pack.records.Count < 100 && msg.records.Count > 0)
				{
					msg.next_pack.records.Add(msg.records[0]);
					msg.records.RemoveAt(0);
				}

				Debug.Log("ClientLogs.CreatePackAndSendIfNeed() Created new logs pack: " + msg.next_pack.unique_id + " with " + msg.next_pack.records.Count + " records.");

				SaveData();
			}
		}

		if(msg.next_pack != null && !is_send_process && dt_next_attempt_to_send < DateTime.Now)
		{
			// Set before sending so that, whatever the outcome, at most one attempt starts per
			// minute.
			dt_next_attempt_to_send = DateTime.Now.AddMinutes(1);
			SendNext();
		}
	}

	
	private void SendNext()
	{
		if(is_send_process) return;
		is_send_process = true;
		Debug.Log("ClientLogs.SendNext() Send logs pack");

		try
		{
			WWWForm form = new WWWForm();
			form.AddBinaryData("logs_data", ProtoUtils.serialize<TMsg_ClientLogsPack>(msg.next_pack, false, 3));
			
			string url = string.Format("{0}service.aspx?action=add_client_logs&device_unique_id={1}",  Connection.service_url, Connection.deviceUniqueId);
			WWW www = new WWW(url, form);
			StartCoroutine(SendProcess(www));
		}
		catch(Exception ex)
		{
			Log.AddError("ClientLogs.SendNext() Error! Message: {0} StackTrace: {1}", ex.Message, ex.StackTrace);
			
			is_send_process = false;
		}
	}
	
	IEnumerator SendProcess(WWW www)
	{
		yield return www;
		
		// Cleared before the result is checked so a later attempt can start whichever way this one
		// ended.
		is_send_process = false;

		if(www.error != null)
		{
			Debug.LogError("ClientLogs.SendProcess() Error: " + www.error);
			
			dt_next_attempt_to_send = DateTime.Now.AddMinutes(1);
			
			yield break;
		}
		
		try
		{
			TMsg_ServerResponse server_result = ProtoUtils.deserialize<TMsg_ServerResponse>(www.bytes, false);
			if(server_result.error_code == (int)EResponseError.success)
			{
				// Only an acknowledged pack is discarded, and the file is rewritten at once so a
				// restart does not resend it.
				msg.next_pack = null;
				is_exists_unsaved_logs = true;
				SaveData();

				Debug.Log("ClientLogs.SendNext() Send logs pack success.");
				CreatePackAndSendIfNeed();
			}
			else
			{
				Debug.Log("ClientLogs.SendNext() Send logs pack server error: " + (EResponseError)server_result.error_code);
				
				dt_next_attempt_to_send = DateTime.Now.AddMinutes(1);
			}
		}
		catch(Exception ex)
		{
			Log.AddError("ClientLogs.SendProcess() Error! Message: {0} StackTrace: {1}", ex.Message, ex.StackTrace);
			
			dt_next_attempt_to_send = DateTime.Now.AddMinutes(1);
		}
		
		yield return null;
	}
}
