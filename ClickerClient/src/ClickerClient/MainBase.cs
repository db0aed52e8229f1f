/*
 * Holds the client's game configuration, parsed from a protobuf TMsg_MainBase packet into
 * localized lookup tables: technologies, temporary boosters, mutation levels, location levels,
 * sale packs, roulette bonuses and GUI strings. Init picks a language, then LoadAll reads the
 * packet from the persistent-data file or the bundled resource and fills each table, and
 * CreateRelations links roulette chances into sale packs. A server packet passed to
 * CheckLoadedMainBasePacket replaces the cached packet when its MD5 differs, is written to disk
 * and raises the re-init flag; Reload then rebuilds every table from it. Table loaders resolve
 * strings through MainBase.Instance.lang_resources with the static lang_id, so lang_resources has
 * to load first.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using ProtoBuf;
using MyProtoClasses;
using System.IO;

namespace ClickerClient
{
	public class MainBase
	{
		/// <summary>
		/// The single shared instance. Init assigns it before loading so that the nested table
		/// loaders can reach lang_resources through it.
		/// </summary>
		public static MainBase Instance;
		public static readonly int default_lang_id = 2;
		
		// Server data
		MyProtoClasses.TMsg_MainBase main_base_class;
		
		/// <summary>
		/// Код пакета - контроля локального и серверного базовых классов.
		/// </summary>
		public string main_base_md5 { get; private set; }
		
		/// <summary>
		/// Событие при необходимости переинициализации базового класса на сервере.
		/// </summary>
		public Action onNeedToReInit;
		
		/// <summary>
		/// Backing field for IsNeedToReInit. CheckLoadedMainBasePacket sets it when a new packet
		/// arrives, and Reload clears it.
		/// </summary>
		bool _isNeedToReInit;
		/// <summary>
		/// Требуется ли переинициализация базового класса на сервере?
		/// </summary>
		public bool IsNeedToReInit
		{
			get { return _isNeedToReInit; }
			set
			{
				// The callback fires on every real change, both to true when a new packet is
				// stored and back to false when Reload finishes. Assigning the value it already
				// has does nothing.
				if (_isNeedToReInit != value)
				{
					_isNeedToReInit = value;
					if (onNeedToReInit != null)
						onNeedToReInit.Invoke();
				}
			}
		}

		/// <summary>
		/// Текущий идентификатор языка. 1 = RUSSIAN, 2 = ENGLISH
		/// </summary>
		public static int lang_id { get; private set; }

		/// <summary>
		/// Пак, предоставляющий безлимитное использование ufo
		/// </summary>
		public readonly int UnlimitedUfoPackId = 117;
		/// <summary>
		/// Версия основной базы (для ручного контроля изменений ServerMainBase)
		/// </summary>
		public int version;

		public TechnologyType technology_types = new TechnologyType();

		public TemporaryBoosterTypes temporary_booster_types = new TemporaryBoosterTypes();

		public RabbitMutationLevels rabbit_mutation_levels = new RabbitMutationLevels();

		public LocationLevelProperties location_level_properties = new LocationLevelProperties();

		/// <summary>
		/// Дерево всех локализованных ресурсов
		/// </summary>
		public LangResources lang_resources = new LangResources();

		/// <summary>
		/// Дерево всех GUI ресурсов
		/// </summary>
		public GuiLang gui_lang = new GuiLang();

		public SalePacks sale_packs = new SalePacks();
		public PackRouletteBonusChances pack_roulette_bonus_chances = new PackRouletteBonusChances();
		public RouletteBonuses roulette_bonuses = new RouletteBonuses();
		
		/// <summary>
		/// Later calls return at once because an instance already exists. The language is set
		/// before the instance exists, so SetLanguage only records lang_id and skips Reload.
		/// Instance is assigned before LoadAll because every table loader reads
		/// MainBase.Instance.lang_resources.
		/// </summary>
		public static void Init()
		{
			if (Instance != null)
				return;
			SetLanguage(0);
			Instance = new MainBase();
			Instance.LoadAll();
			Instance.CreateRelations();
		}
		
		/// <summary>
		/// Rebuilds every table from the cached main_base_class, so all strings come out in the
		/// current lang_id. That packet is a newer server packet if CheckLoadedMainBasePacket
		/// stored one, otherwise the one read at startup. Clearing IsNeedToReInit afterwards fires
		/// onNeedToReInit if the flag was set.
		/// </summary>
		public void Reload()
		{
			LoadAll();
			CreateRelations();
			IsNeedToReInit = false;
		}

		void CreateRelations()
		{
			CreateRelationsForSalePacks();
		}

		/// <summary>
		/// Must run after both sale_packs and pack_roulette_bonus_chances are loaded. Each list is
		/// cleared first, so repeated runs never double the entries. A chance row whose pack_id has
		/// no pack throws KeyNotFoundException; it is logged below, and rows after it stay
		/// unlinked. Example: rows (pack 3, bonus 1, 0.7) and (pack 3, bonus 2, 0.3) give pack 3
		/// two RandomItem entries.
		/// </summary>
		void CreateRelationsForSalePacks()
		{
			try
			{
				foreach (var pack in sale_packs._sale_packs.Values)
				{
					pack.roulette_bonus_chances.Clear();
				}
				foreach (var bonusChanceRecord in pack_roulette_bonus_chances._records)
				{
					sale_packs._sale_packs[bonusChanceRecord.pack_id].roulette_bonus_chances.Add(new RandomController.RandomItem(bonusChanceRecord.bonus_id, bonusChanceRecord.chance));
				}
			}
			catch (Exception exc)
			{
				Debug.LogError("MainBase.CreateRelations() error! stacktrace: " + exc.ToString());
			}
		}
		
		/// <summary>
		/// Returns true only when the packet's MD5 differs from main_base_md5; a null packet or the
		/// same hash returns false. The packet is decoded before the comparison, so data that fails
		/// to decode throws and is logged as a warning, and the stored hash and packet stay
		/// unchanged. Tables are not rebuilt here; that happens when Reload is called.
		/// </summary>
		public bool CheckLoadedMainBasePacket( byte[] data )
		{
			try
			{
				if (data == null)
					return false;
				
				string new_hash = Utils.MD5(data);
				
				// Сохраняем полученный от сервера базовый класс
				var temp_main_base_class = ProtoUtils.deserialize<MyProtoClasses.TMsg_MainBase>(data, false);
				
				if (new_hash != main_base_md5)
				{
					IsNeedToReInit = true;
					main_base_md5 = new_hash;
					main_base_class = temp_main_base_class;
				}
				else
				{
					return false;
				}
				
				// Stores the raw bytes so the next launch's LoadMainBaseFromFile starts from this
				// packet. Save errors are swallowed inside, so the method still returns true.
				SaveMainBaseToFile( data );
				return true;
			}
			catch (Exception exc)
			{
				Log.AddWarning("MainBase.CheckLoadedMainBasePacket() Error! Message: {0} StackTrace: {1}", exc.Message, exc.StackTrace);
			}
			return false;
		}

		/// <summary>
		/// Chooses which bytes to decode. The saved update file in persistentDataPath wins. The
		/// bundled Resources copy is used when no file bytes were read, or when both copies decode
		/// and the bundled version is higher (saved 5, bundled 7 gives the bundled one). Any
		/// failure returns an empty TMsg_MainBase instead of null, so LoadAll can always go on.
		/// </summary>
		MyProtoClasses.TMsg_MainBase LoadMainBaseFromFile()
		{
			try
			{
				byte[] mainBaseData = null;
				TMsg_MainBase savedProto = null;
				
				TMsg_MainBase bundledProto = null;
				const string fileName = "main_base_update.data";
				string filePath = UnityEngine.Application.persistentDataPath;
				filePath = System.IO.Path.Combine(filePath, fileName);
				if (System.IO.File.Exists(filePath))
				{
					System.IO.FileStream streamSaved = null;
					try
					{
						// FileShare.None opens the file exclusively while it is read, and the
						// whole length is read in a single call.
						streamSaved = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
						mainBaseData = new byte[streamSaved.Length];
						streamSaved.Read(mainBaseData, 0, (int)streamSaved.Length);
						savedProto = ProtoUtils.deserialize<MyProtoClasses.TMsg_MainBase>(mainBaseData, false);
					}
					catch (Exception exc)
					{
						Log.AddWarning("MainBase.LoadMainBaseFromFile() Error! Message: {0} StackTrace: {1}", exc.Message, exc.StackTrace);
					}
					finally
					{
						if (streamSaved != null)
							streamSaved.Close();
					}
				}
				else
				{
					Log.AddWarning("MainBase.LoadMainBaseFromFile() File not found: {0}", filePath);
				}
				
				TextAsset mainBaseAssetFile = Resources.Load<TextAsset>("MainBase/" + fileName);
				if (mainBaseAssetFile != null)
				{
					Debug.LogWarning("MainBase.LoadMainBaseFromFile() Loading default " + mainBaseAssetFile.name);
					try
					{
						bundledProto = ProtoUtils.deserialize<MyProtoClasses.TMsg_MainBase>(mainBaseAssetFile.bytes, false);
					}
					catch (Exception exc)
					{
						Log.AddWarning("MainBase.LoadMainBaseFromFile() Error! Message: {0} StackTrace: {1}", exc.Message, exc.StackTrace);
					}
				}

				// The bundled bytes are used whenever the saved file could not be opened.
				if (mainBaseData == null && mainBaseAssetFile != null)
				{
					mainBaseData = mainBaseAssetFile.bytes;
				}
				// mainBaseAssetFile is non-null here, because bundledProto can only have been set
				// from it.
				if (savedProto != null && bundledProto != null && bundledProto.version > savedProto.version)
				{
					mainBaseData = mainBaseAssetFile.bytes;
				}
				
				if (mainBaseData != null)
				{
					// The hash comes from the chosen bytes, so later server packets are compared
					// against what was actually loaded.
					main_base_md5 = Utils.MD5(mainBaseData);
					try
					{
						return ProtoUtils.deserialize<MyProtoClasses.TMsg_MainBase>(mainBaseData, false);
					}
					catch (Exception exc)
					{
						Debug.LogError("MainBase.LoadMainBaseFromFile() Can't load mainbase! Error: " + exc.Message);
						return new MyProtoClasses.TMsg_MainBase();
					}
				}

				Debug.LogError("MainBase.LoadMainBaseFromFile() Can't load mainbase!");
				return new MyProtoClasses.TMsg_MainBase();
			}
			catch (Exception exc)
			{
				Debug.LogError("MainBase.LoadMainBaseFromFile() Can't load mainbase! Error: " + exc.Message);
				return new MyProtoClasses.TMsg_MainBase();
			}
		}

		/// <summary>
		/// Writes to the same file name that LoadMainBaseFromFile reads first. FileMode.Create
		/// truncates any older copy. Errors are logged and not rethrown.
		/// </summary>
		void SaveMainBaseToFile(byte[] data)
		{
			var dataPath = UnityEngine.Application.persistentDataPath;
			const string fileName = "main_base_update.data";
			dataPath = System.IO.Path.Combine(dataPath, fileName);
			
			System.IO.FileStream stream = null;
			try
			{
				stream = new System.IO.FileStream(dataPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				stream.Write(data, 0, data.Length);
			}
			catch (Exception exc)
			{
				var errorMessage = string.Format("MainBase.SaveMainBaseToFile() Error! Message: {0} StackTrace: {1}", exc.Message, exc.StackTrace);
				Debug.LogError(errorMessage);
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
		}
		
		/// <summary>
		/// Uses the cached packet if one exists; otherwise it loads from disk or the bundle once
		/// and caches the result. There is no exception handling here, so a throwing table loader
		/// aborts the rest of the load.
		/// </summary>
		void LoadAll()
		{
			MyProtoClasses.TMsg_MainBase proto_class = null;
			if (main_base_class != null)
			{
				proto_class = main_base_class;
			}
			else
			{
				proto_class = LoadMainBaseFromFile();
				main_base_class = proto_class;
			}

			// lang_resources must load before the other tables, because gui_lang and the rest
			// resolve their names through it while they load.
			lang_resources.LoadFromProtoPacket(proto_class.lang_resources);
			gui_lang.LoadFromProtoPacket(proto_class.gui_lang);

			sale_packs.LoadFromProtoPacket(proto_class.sale_packs);
			roulette_bonuses.LoadFromProtoPacket(proto_class.roulette_bonuses);
			// Only stores the chance rows; CreateRelations links them into sale_packs after this
			// method returns.
			pack_roulette_bonus_chances.LoadFromProtoPacket(proto_class.pack_roulette_bonus_chances);

			technology_types.LoadFromProtoPacket(proto_class.technology_types);
			temporary_booster_types.LoadFromProtoPacket(proto_class.temporary_booster_types);
			rabbit_mutation_levels.LoadFromProtoPacket(proto_class.rabbit_mutation_levels);
			location_level_properties.LoadFromProtoPacket(proto_class.location_level_properties);

			version = proto_class.version;
		}

		/// <summary>
		/// Maps Unity's system language to the language ids used by LangResources. Ukrainian and
		/// Belarusian share Russian's 1, and all three Chinese variants share 6. Any other language
		/// gives 0, which SetLanguage treats as no choice.
		/// </summary>
		public static int GetLangIdFromUnity()
		{
			switch (Application.systemLanguage)
			{
				case SystemLanguage.Ukrainian:
				case SystemLanguage.Belarusian:
				case SystemLanguage.Russian:
					return 1;

				case SystemLanguage.English:
					return 2;

				case SystemLanguage.German:
					return 3;

				case SystemLanguage.Spanish:
					return 4;

				case SystemLanguage.French:
					return 5;

				case SystemLanguage.ChineseSimplified:
				case SystemLanguage.ChineseTraditional:
				case SystemLanguage.Chinese:
					return 6;

				default:
					return 0;
			}
		}
		
		/// <summary>
		/// A non-positive id means automatic: the system language, overridden by a saved "lang_id"
		/// preference unless isIgnorePrefs is set, then default_lang_id if the result is still not
		/// positive. Example: a German system (3) with a saved preference of 1 gives 1; a Japanese
		/// system with no saved preference gives 0 and then 2. A positive id is used as given.
		/// </summary>
		public static void SetLanguage(int new_lang_id = 0, bool isSaveToPrefs = false, bool isIgnorePrefs = false)
		{
			if (new_lang_id <= 0)
			{
				new_lang_id = GetLangIdFromUnity();

				if (!isIgnorePrefs)
				{
					// GetInt falls back to the system-derived id when no "lang_id" key is stored.
					new_lang_id = PlayerPrefs.GetInt("lang_id", new_lang_id);
				}

				if (new_lang_id <= 0)
				{
					new_lang_id = default_lang_id;
				}
			}

			// Logging, saving the preference and reloading happen only on a real change. A call
			// with isSaveToPrefs and the current id saves nothing.
			if (new_lang_id != lang_id)
			{
				Log.Add("MainBase.SetLanguage() Set language complete. new_lang_id: {0} old_lang_id: {1}", LogMask.All, new_lang_id, lang_id);
				lang_id = new_lang_id;

				if (isSaveToPrefs)
				{
					PlayerPrefs.SetInt("lang_id", new_lang_id);
				}

				// Before Init creates the instance, only lang_id changes. Afterwards, Reload
				// rebuilds every localized string.
				if (Instance != null)
					Instance.Reload();
			}
		}

		/// <summary>
		/// Each table casts its packet with as. A null packet or one of another type leaves the
		/// existing records in place, because Clear runs only after the cast succeeds.
		/// </summary>
		public abstract class MyResource
		{
			public abstract void LoadFromProtoPacket(IExtensible proto_class_IExtensible);
		}
		
		public class TechnologyType : MyResource
		{
			/// <summary>
			/// Keyed by record id. A duplicate id in the packet makes Dictionary.Add throw, which
			/// aborts LoadAll.
			/// </summary>
			public Dictionary<int, TechnologyTypeRecord> _records = new Dictionary<int, TechnologyTypeRecord>();
			
			public class TechnologyTypeRecord
			{
				public int id;
				public double priceBase;
				public int priceGoldBase;
				public double inflation;
				public double factorBase;
				public int maxLevel;
				
				public string name;
				public string description;
				
				public int targetTechnologyId;
				
				public int groupNumber;
		
				public int requiredLocationLevel = 1;
		
				public int orderNumber;
				
				/// <summary>
				/// These initializers are replaced by packet values whenever LoadFromProtoPacket
				/// builds a record.
				/// </summary>
				public ETechnologyFactorType factorType = ETechnologyFactorType.summand;
				public ETechnologyFactorTargetType factorTargetType = ETechnologyFactorTargetType.carrots_per_sec;

				public bool isCanUpgradeByVideo;

				/// <summary>
				/// Определяет спрайт для усиления (в т.ч. для дополнительных целей)
				/// </summary>
				public string GetSpriteName()
				{
					// Ids 71 to 75 share icon 32, 76 to 78 share 41, and 79 uses 40; every other
					// id uses its own. Example: 73 gives "IconTechnologyId_32", and 12 gives
					// "IconTechnologyId_12".
					int icon_id = id;

					switch (id)
					{
						case 71:
						case 72:
						case 73:
						case 74:
						case 75:
							icon_id = 32;
							break;

						case 76:
						case 77:
						case 78:
							icon_id = 41;
							break;

						case 79:
							icon_id = 40;
							break;
					}

					return "IconTechnologyId_" + icon_id;
				}
			}
			
			/// <summary>
			/// The name and description are resolved once, in the lang_id current at load time. The
			/// enum fields are cast directly from the packet's integers.
			/// </summary>
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var technology_type_pack = proto_class_IExtensible as MyProtoClasses.TMsg_TechnologyTypes;
				if (technology_type_pack != null)
				{
					_records.Clear();
					foreach (var record in technology_type_pack.records)
					{
						TechnologyTypeRecord newrec = new TechnologyTypeRecord()
						{
							id = record.id,
							factorBase = record.factorBase,
							factorTargetType = (ETechnologyFactorTargetType)record.factorTargetType,
							factorType = (ETechnologyFactorType)record.factorType,
							inflation = record.inflation,
							priceBase = record.priceBase,
							priceGoldBase = record.priceGoldBase,
						    maxLevel = record.maxLevel,
							name = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.nameResId),
							description = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.descrResId),
							targetTechnologyId = record.targetTechnologyId,
							groupNumber = record.groupNumber,
							requiredLocationLevel = record.requiredLocationLevel,
							orderNumber = record.orderNumber,
							isCanUpgradeByVideo = record.isCanUpgradeByVideo
						};
						_records.Add(newrec.id, newrec);
					};
				}
			}
		}
		
		public class TemporaryBoosterTypes : MyResource
		{
			public Dictionary<int, TemporaryBoosterTypeRecord> _records = new Dictionary<int, TemporaryBoosterTypeRecord>();
			
			public class TemporaryBoosterTypeRecord
			{
				public int id;
				public double priceBase;
				public int priceGoldBase;
				public double inflation;
				public double factorBase;
				public int recoilPriceGold;
				
				public string name;
				public string description;
				
				public int requiredLocationLevel = 1;
				/// <summary>
				/// The defaults are 30*60 = 1800 and 60; both are overwritten from the packet on
				/// load.
				/// </summary>
				public int recoilTime = 30 * 60;
				public int usingTime = 60;
				
				public ETechnologyFactorType factorType = ETechnologyFactorType.summand;
				public ETechnologyFactorTargetType factorTargetType = ETechnologyFactorTargetType.carrots_per_sec;
			}
			
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var temporary_booster_type_pack = proto_class_IExtensible as MyProtoClasses.TMsg_TemporaryBoosterTypes;
				if (temporary_booster_type_pack != null)
				{
					_records.Clear();
					foreach (var record in temporary_booster_type_pack.records)
					{
						TemporaryBoosterTypeRecord newrec = new TemporaryBoosterTypeRecord()
						{
							id = record.id,
							factorBase = record.factorBase,
							factorTargetType = (ETechnologyFactorTargetType)record.factorTargetType,
							factorType = (ETechnologyFactorType)record.factorType,
							inflation = record.inflation,
							priceBase = record.priceBase,
							priceGoldBase = record.priceGoldBase,
							recoilPriceGold = record.recoilPriceGold,
							recoilTime = record.recoilTime,
							requiredLocationLevel = record.requiredLocationLevel,
							usingTime = record.usingTime,
							name = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.nameResId),
							description = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.descrResId),
						};
						_records.Add(newrec.id, newrec);
					};
				}
			}
		}

		public class RabbitMutationLevels : MyResource
		{
			public Dictionary<int, RabbitMutationLevelRecord> _records = new Dictionary<int, RabbitMutationLevelRecord>();
			
			public class RabbitMutationLevelRecord
			{
				public double rabbitsCountForUpgrade;
				public string name;
				public string descr;
				/// <summary>
				/// Во сколько раз больше будет вырабатывать 1 кролик после улучшения мутации
				/// </summary>
				public double rabbitVsCarrotExchangeFactor = 10;
				
				public int level = 1;
				
				/// <summary>
				/// The comparison is inclusive: with rabbitsCountForUpgrade at 1000, a total of
				/// exactly 1000 already qualifies.
				/// </summary>
				public bool IsMutationLevelAvailable()
				{
					return Root.Instance.resourcesController.RabbitsTotal >= rabbitsCountForUpgrade;
				}
				
				/// <summary>
				/// Определяет спрайт мутации
				/// </summary>
				public string GetSpriteName()
				{
					// Level 3 gives "rabbit_mutation_icon_id_3_01".
					return "rabbit_mutation_icon_id_" + level + "_01";
				}
			}
			
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var rabbit_mutation_levels_pack = proto_class_IExtensible as MyProtoClasses.TMsg_RabbitMutationLevels;
				if (rabbit_mutation_levels_pack != null)
				{
					_records.Clear();
					foreach (var record in rabbit_mutation_levels_pack.records)
					{
						RabbitMutationLevelRecord newrec = new RabbitMutationLevelRecord()
						{
							level = record.level,
							rabbitsCountForUpgrade = record.rabbitsCountForUpgrade,
							rabbitVsCarrotExchangeFactor = record.rabbitVsCarrotExchangeFactor,
							descr = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.descr_res_id),
							name = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.name_res_id),
						};
						// Keyed by mutation level rather than by an id, so two records with the
						// same level throw.
						_records.Add(newrec.level, newrec);
					};
				}
			}
		}
		
		public class LocationLevelProperties : MyResource
		{
			public Dictionary<int, LocationLevelPropertyRecord> _records = new Dictionary<int, LocationLevelPropertyRecord>();
			
			public class LocationLevelPropertyRecord
			{
				public int level;
				public double carrotForNextLevelUp = 100;
				public int rabbitsSlots = 20;
				public double maxRabbitsOnSlot = 100;
				public string locationName;
			}
			
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var location_level_properties = proto_class_IExtensible as MyProtoClasses.TMsg_LocationLevelProperties;
				if (location_level_properties != null)
				{
					_records.Clear();
					foreach (var record in location_level_properties.records)
					{
						// maxRabbitsOnSlot takes the packet's maxRabbitsOnSlots field.
						LocationLevelPropertyRecord newrec = new LocationLevelPropertyRecord()
						{
							level = record.level,
							carrotForNextLevelUp = record.carrotForNextLevelUp,
							maxRabbitsOnSlot = record.maxRabbitsOnSlots,
							rabbitsSlots = record.rabbitsSlots,
							locationName = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record.nameResId),
						};
						_records.Add(newrec.level, newrec);
					};
				}
			}
		}

		public class LangResources : MyResource
		{
			/// <summary>
			/// Идентификатор языка/"дерево всех языков"
			/// </summary>
			public Dictionary<int, LanguageRecord> languages = new Dictionary<int, LanguageRecord>();
			
			/// <summary>
			/// Every language holds its own full copy of every resource id in the packet.
			/// </summary>
			public class LanguageRecord
			{
				/// <summary>
				/// Локализованный ресурс
				/// </summary>
				public Dictionary<int, string> resources = new Dictionary<int, string>();
				public int id;
				public string name;
			}
			
			/// <summary>
			/// Never throws on missing data and returns a marker string instead, checked in order:
			/// zero language, zero resource, unknown language, unknown resource. Example:
			/// GetResource(2, 15) when language 2 lacks id 15 gives "res_id_15_not_found";
			/// GetResource(9, 15) with no language 9 gives "cant_find_lang_id: 9".
			/// </summary>
			public string GetResource(int lang_id, int res_id)
			{
				if (lang_id == 0)
					return "lang_id_is_zero";

				if (res_id == 0)
					return "res_id_is_zero";

				if (languages.ContainsKey(lang_id))
				{
					if (languages[lang_id].resources.ContainsKey(res_id))
						return languages[lang_id].resources[res_id];
					
					return "res_id_" + res_id + "_not_found";
				}
				else
				{
					return "cant_find_lang_id: " + lang_id;
				}
			}

			/// <summary>
			/// For each language, the text of every resource record is read by reflection from the
			/// record property whose name equals the language's code. A language whose code matches
			/// no property, or a null value, throws and stops the load. A duplicate resource id
			/// throws on Add.
			/// </summary>
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var lang_packet_class = proto_class_IExtensible as MyProtoClasses.TMsg_LangResources;
				if (lang_packet_class != null)
				{
					languages.Clear();

					foreach (var record_Msg_LangResourcesLanguage in lang_packet_class.list_Msg_LangResourcesLanguage)
					{
						var lang_new = new LanguageRecord();
						lang_new.id = record_Msg_LangResourcesLanguage.id;
						lang_new.name = record_Msg_LangResourcesLanguage.name;
						
						foreach (var record_Msg_LangResourcesRecord in lang_packet_class.list_Msg_LangResourcesRecord)
						{
							lang_new.resources.Add(
								record_Msg_LangResourcesRecord.id,
								record_Msg_LangResourcesRecord.GetType().GetProperty(record_Msg_LangResourcesLanguage.code).GetValue(record_Msg_LangResourcesRecord, null).ToString()
							);
						}

						languages.Add(lang_new.id, lang_new);
					}
				}
			}
		}
		
		public class GuiLang : MyResource
		{
			/// <summary>
			/// Все новые GUI ресурсы
			/// </summary>
			public Dictionary<string, string> _resources = new Dictionary<string, string>();
			
			/// <summary>
			/// A missing key gives "err_key: " followed by the key, not an exception.
			/// </summary>
			public string GetResource(string key)
			{
				if (_resources.ContainsKey(key))
				{
					return _resources[key];
				}
				else
				{
					return "err_key: " + key;
				}
			}

			/// <summary>
			/// Values are resolved in the lang_id current at load time, so a language switch needs
			/// Reload to refresh them. When names repeat, the first value is kept.
			/// </summary>
			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var gui_lang_packet_class = proto_class_IExtensible as MyProtoClasses.TMsg_GuiLang;
				if (gui_lang_packet_class != null)
				{
					_resources.Clear();
					foreach (var record_Msg_GuiLangRecord in gui_lang_packet_class.list_Msg_GuiLangRecord)
					{
						var key = record_Msg_GuiLangRecord.name;
						var value = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, record_Msg_GuiLangRecord.name_res_id);
						if (!_resources.ContainsKey(key))
							_resources.Add(key, value);
					}
				}
			}
		}

		public class SalePacks : MyResource
		{
			/// <summary>
			/// Both dictionaries point at the same record objects. A pack with a null or empty sku
			/// appears only in the id index.
			/// </summary>
			public Dictionary<int, SalePackRecord> _sale_packs = new Dictionary<int, SalePackRecord>();
			public Dictionary<string, SalePackRecord> _sale_packs_by_sku = new Dictionary<string, SalePackRecord>();

			public class SalePackRecord
			{
				public int id;
				public string sku;
				public string name;
				public string description;
				public bool show_in_game_store;
				public bool consumable;
				public int number_carrots;
				public string google_store_sku;
				public string apple_store_sku;
				public float roulette_chance;
				public int roulette_order_number;
				public int price_vk;
				public int price_ok;
				public int price_fb;
				/// <summary>
				/// Left empty by this table's load and filled later by CreateRelationsForSalePacks.
				/// </summary>
				public List<RandomController.RandomItemBase> roulette_bonus_chances = new List<RandomController.RandomItemBase>();

				public string SpriteName
				{
					get
					{
						// Example: id 12 gives "icon_sale_pack_12".
						return "icon_sale_pack_" + id;
					}
				}
			}

			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var sale_packs = proto_class_IExtensible as MyProtoClasses.TMsg_SalePacks;
				if (sale_packs != null)
				{
					_sale_packs.Clear();
					_sale_packs_by_sku.Clear();
					foreach (var sale_pack in sale_packs.sale_packs_list)
					{
						var newSalePack = new SalePackRecord()
						{
							id = sale_pack.id,
							sku = sale_pack.sku,
							name = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, sale_pack.name_res_id),
							description = MainBase.Instance.lang_resources.GetResource(MainBase.lang_id, sale_pack.descr_res_id),
							show_in_game_store = sale_pack.show_in_game_store,
							consumable = sale_pack.consumable,
							number_carrots = sale_pack.number_carrots,
							google_store_sku = sale_pack.google_store_sku,
							apple_store_sku = sale_pack.apple_store_sku,
							roulette_chance = sale_pack.roulette_chance,
							roulette_order_number = sale_pack.roulette_order_number,
							price_vk = sale_pack.price_vk,
							price_ok = sale_pack.price_ok,
							price_fb = sale_pack.price_fb
						};
						_sale_packs.Add(sale_pack.id, newSalePack);
						if (!string.IsNullOrEmpty(newSalePack.sku))
						{
							// A second pack with the same non-empty sku makes Add throw.
							_sale_packs_by_sku.Add(newSalePack.sku, newSalePack);
						}
					}
				}
			}
		}

		public class RouletteBonuses : MyResource
		{
			public Dictionary<int, RouletteBonusRecord> _records = new Dictionary<int, RouletteBonusRecord>();

			public class RouletteBonusRecord
			{
				public int id;
				public int bonus_value;
				public int order_number;
			}

			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var roulette_bonuses = proto_class_IExtensible as MyProtoClasses.TMsg_RouletteBonuses;
				if (roulette_bonuses != null)
				{
					_records.Clear();
					foreach (var bonus_reward in roulette_bonuses.bonuses_list)
					{
						var newBonusReward = new RouletteBonusRecord()
						{
							id = bonus_reward.id,
							bonus_value = bonus_reward.bonus_value,
							order_number = bonus_reward.order_number
						};
						// A duplicate bonus id throws on Add.
						_records.Add(newBonusReward.id, newBonusReward);
					}
				}
			}
		}

		public class PackRouletteBonusChances : MyResource
		{
			/// <summary>
			/// A list rather than a dictionary, so one pack can have many bonus rows. The rows
			/// reach the packs only through CreateRelationsForSalePacks.
			/// </summary>
			public List<PackRouletteBonusChanceRecord> _records = new List<PackRouletteBonusChanceRecord>();

			public class PackRouletteBonusChanceRecord
			{
				public int pack_id;
				public int bonus_id;
				public float chance;
			}

			public override void LoadFromProtoPacket(IExtensible proto_class_IExtensible)
			{
				var pack_roulette_bonus_chances_packet = proto_class_IExtensible as MyProtoClasses.TMsg_PackRouletteBonusChances;
				if (pack_roulette_bonus_chances_packet != null)
				{
					_records.Clear();
					foreach (var pack_roulette_bonus_chance in pack_roulette_bonus_chances_packet.records)
					{
						var newPackRouletteBonusChanceItem = new PackRouletteBonusChanceRecord()
						{
							pack_id = pack_roulette_bonus_chance.pack_id,
							bonus_id = pack_roulette_bonus_chance.bonus_id,
							chance = pack_roulette_bonus_chance.chance
						};
						_records.Add(newPackRouletteBonusChanceItem);
					}
				}
			}
		}
	};
}
