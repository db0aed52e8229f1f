// Stand-in for the game's server: answers the service.aspx actions of Connection and ClientLogs and
// the shared images, from accounts it keeps in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using MyProtoClasses;

public static class Program
{
	class Account
	{
		public int user_id;
		public string session_key;
		public TMsg_DeviceInfo device_info;
		public Dictionary<string, string> social_ids = new Dictionary<string, string>();
		public TMsg_SavedData saved_data;
		public long dt_last_save;
	}

	// Login names the Google id "user_id"; the other actions use "user_id" for the server's own id.
	static readonly string[] social_fields = { "user_id", "vk_id", "ok_id", "fb_id" };

	static readonly List<Account> accounts = new List<Account>();
	static readonly Dictionary<string, Account> devices = new Dictionary<string, Account>();
	static readonly HashSet<string> logs_packs = new HashSet<string>();
	static readonly List<TMsg_ClientLogRecord> logs = new List<TMsg_ClientLogRecord>();

	// 8x8 grey baseline JPEG: SOI, SOF0, DQT of ones, one-code DC and AC tables, SOS, one block (DC 0, EOB), EOI.
	static readonly byte[] blank_jpeg = Convert.FromHexString("FFD8" + "FFC0000B080008000801011100"
		+ "FFDB004300" + string.Concat(Enumerable.Repeat("01", 64))
		+ "FFC400140001" + new string('0', 32) + "FFC400141001" + new string('0', 32)
		+ "FFDA0008010100003F00" + "3F" + "FFD9");

	public static void Main(string[] args)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
		builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
		WebApplication app = builder.Build();
		app.MapPost("/service.aspx", Service);
		app.MapGet("/images/shared_images/{name}.jpg", (string name) => SharedImage(name));
		app.Run();
	}

	static IResult SharedImage(string name)
	{
		bool found = Enum.IsDefined(typeof(ESharedImage), name) && name != ESharedImage.None.ToString();
		Console.WriteLine("shared image {0}: {1}", name, found ? "sent" : "not found");
		return found ? Results.Bytes(blank_jpeg, "image/jpeg") : Results.NotFound();
	}

	static async Task Service(HttpContext context)
	{
		string action = context.Request.Query["action"];
		string device_unique_id = context.Request.Query["device_unique_id"];
		IFormCollection form = await context.Request.ReadFormAsync();
		TMsg_ServerResponse response = new TMsg_ServerResponse();
		string note;
		lock(accounts)
		{
			note = Answer(action, device_unique_id, form, response);
		}
		Console.WriteLine("{0} device_unique_id={1}: {2}{3}", action, device_unique_id, (EResponseError)response.error_code, note);
		await context.Response.Body.WriteAsync(ProtoUtils.serialize<TMsg_ServerResponse>(response, false, 3));
	}

	static string Answer(string action, string device_unique_id, IFormCollection form, TMsg_ServerResponse response)
	{
		switch(action)
		{
			case "login":
				return Login(device_unique_id, form, response);
			case "update_sn_auth_info":
				return UpdateSnAuthInfo(device_unique_id, form, response);
			case "save_game_data":
				return SaveGameData(form, response);
			case "load_game_data":
				return LoadGameData(form, response);
			case "get_friends_info":
				return GetFriendsInfo(form, response);
			case "add_client_logs":
				return AddClientLogs(form);
		}
		response.error_code = (int)EResponseError.unknown;
		return string.Empty;
	}

	static string Login(string device_unique_id, IFormCollection form, TMsg_ServerResponse response)
	{
		Account account = null;
		foreach(string field in social_fields)
		{
			string id = form[field].ToString();
			if(account == null && id != string.Empty)
				account = accounts.Find(a => a.social_ids.GetValueOrDefault(field) == id);
		}
		if(account == null && !devices.TryGetValue(device_unique_id, out account))
		{
			account = new Account { user_id = accounts.Count + 1 };
			accounts.Add(account);
		}
		devices[device_unique_id] = account;
		account.device_info = ProtoUtils.deserialize<TMsg_DeviceInfo>(ReadFile(form, "device_info"), false);
		foreach(string field in social_fields)
		{
			if(form[field].ToString() != string.Empty)
				account.social_ids[field] = form[field].ToString();
		}
		account.session_key = Guid.NewGuid().ToString("N");

		TMsg_LoginResponse msg = new TMsg_LoginResponse { user_id = account.user_id, session_key = account.session_key };
		if(account.saved_data != null)
			msg.dt_last_save = account.dt_last_save;
		response.proto_data = ProtoUtils.serialize<TMsg_LoginResponse>(msg, false, 3);
		return " user_id=" + account.user_id;
	}

	static string UpdateSnAuthInfo(string device_unique_id, IFormCollection form, TMsg_ServerResponse response)
	{
		Account account;
		if(!devices.TryGetValue(device_unique_id, out account))
		{
			response.error_code = (int)EResponseError.access_denied;
			return string.Empty;
		}
		foreach(string field in social_fields.Skip(1))
			account.social_ids[field] = form[field].ToString();
		return " user_id=" + account.user_id;
	}

	static Account FindSession(IFormCollection form, TMsg_ServerResponse response)
	{
		Account account = accounts.Find(a => a.user_id.ToString() == form["user_id"].ToString() && a.session_key == form["session_key"].ToString());
		if(account == null)
			response.error_code = (int)EResponseError.access_denied;
		return account;
	}

	static string SaveGameData(IFormCollection form, TMsg_ServerResponse response)
	{
		Account account = FindSession(form, response);
		if(account == null) return string.Empty;

		account.saved_data = ProtoUtils.deserialize<TMsg_SavedData>(ReadFile(form, "game_data"), false);
		account.dt_last_save = DateTime.Now.ToBinary();
		response.proto_data = ProtoUtils.serialize<TMsg_SaveGameDataResponse>(new TMsg_SaveGameDataResponse { dt_last_save = account.dt_last_save }, false, 3);
		return " user_id=" + account.user_id + " rabbits_total=" + account.saved_data.resourcesController.rabbitsTotal;
	}

	static string LoadGameData(IFormCollection form, TMsg_ServerResponse response)
	{
		Account account = FindSession(form, response);
		if(account == null) return string.Empty;

		if(account.saved_data == null)
			return " user_id=" + account.user_id + " no save";
		response.proto_data = ProtoUtils.serialize<TMsg_SavedData>(account.saved_data, false, 3);
		return " user_id=" + account.user_id + " rabbits_total=" + account.saved_data.resourcesController.rabbitsTotal;
	}

	static string GetFriendsInfo(IFormCollection form, TMsg_ServerResponse response)
	{
		Account account = FindSession(form, response);
		if(account == null) return string.Empty;

		TMsg_FriendsInfoList msg = new TMsg_FriendsInfoList();
		foreach(string id in form["friends_ids"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			foreach(string field in social_fields.Skip(1))
			{
				if(form["is_" + field.Substring(0, 2)].ToString() != "1") continue;

				foreach(Account friend in accounts.FindAll(a => a.social_ids.GetValueOrDefault(field) == id))
				{
					TMsg_FriendInfo info = new TMsg_FriendInfo { id = id };
					if(friend.saved_data != null)
						info.rabbits_total = friend.saved_data.resourcesController.rabbitsTotal;
					msg.items.Add(info);
				}
			}
		}
		response.proto_data = ProtoUtils.serialize<TMsg_FriendsInfoList>(msg, false, 3);
		return " user_id=" + account.user_id + " friends=" + msg.items.Count;
	}

	static string AddClientLogs(IFormCollection form)
	{
		TMsg_ClientLogsPack pack = ProtoUtils.deserialize<TMsg_ClientLogsPack>(ReadFile(form, "logs_data"), false);
		if(!logs_packs.Add(pack.unique_id))
			return " took 0 records (pack " + pack.unique_id + " already taken)";
		logs.AddRange(pack.records);
		return " took " + pack.records.Count + " records";
	}

	static byte[] ReadFile(IFormCollection form, string name)
	{
		using(MemoryStream stream = new MemoryStream())
		{
			form.Files[name].CopyTo(stream);
			return stream.ToArray();
		}
	}
}
