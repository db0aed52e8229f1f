/*
 * Checks the protobuf message classes in two ways. First, a filled save survives a ProtoUtils
 * round trip both alone and when nested as the byte field of a server response. Second, newer
 * message types produce the same bytes from MySerializer as from a protobuf-net RuntimeTypeModel
 * built from their attributes. The builders set non-default values, negative numbers, repeated
 * items and nested messages, so a skipped or mis-encoded field changes the result.
 */
using System.IO;
using MyProtoClasses;
using ProtoBuf.Meta;
using Xunit;

namespace ClickerClient.Tests
{
	public class ProtoTests
	{
		static TMsg_ClientLogRecord LogRecord(int n)
		{
			// The negative dt_add and value_2 test the encoding of negative numbers, and is_online
			// alternates between records so both boolean values get written.
			return new TMsg_ClientLogRecord { dt_add = -8585000000000000000 + n, window_id = n, operation_id = 3, user_id = 42, value_2 = -n, text = "click " + n, is_online = n % 2 == 0 };
		}

		static TMsg_SavedData Save()
		{
			var tech = new TMsg_TechnologiesController { targetTemporaryBoosterId = 2, currentMutationLevel = 4, rewardVideoTechnologyId = 7 };
			tech.technology_items.Add(new TMsg_TechnologiesController.TMsg_TechnologyItem { id = 1, level = 12 });
			tech.technology_items.Add(new TMsg_TechnologiesController.TMsg_TechnologyItem { id = 5, level = 0 });
			// The booster item sets a fractional carrot value and a large timestamp alongside
			// small integers.
			tech.tempotary_booster_items.Add(new TMsg_TechnologiesController.TMsg_TemporaryBoosterItem { id = 3, level = 2, actionDateTimeEnd = 636000000000000000, carrotValue = 1.5e12, state = 1 });
			var values = new TMsg_AdditionalValues { appStartCount = 9, isFeedbackShowed_appStart_1 = true, isMiniGameTutorialDone = false };
			// Repeated integer lists are included so their encoding is covered by the round trip.
			values.sharedLevels.AddRange(new[] { 2, 5 });
			values.sharedMutations.Add(11);
			return new TMsg_SavedData
			{
				lastSaveDateTime = 636500000000000000,
				lastLoggedinUserId = 17,
				resourcesController = new TMsg_ResourcesController { filledLocationSlots = 3, carrotCount = 12345.5, carrotForLevelUp = 1e6, rabbitsTotal = 77, goldCount = 30, resourceTarget = 1, currentLocationLevel = 2, currentMiniGameAttempts = 3, isMiniGameAtteptInfinity = false, rabbitsCount = 12, locationCarrotCount = 400.25 },
				technologiesController = tech,
				tutorialController = new TMsg_TutorialController { firstRabbitSpawned = true, firstRabbitCollected = true, firstClickMainButton = true },
				additionalValues = values,
			};
		}

		[Fact]
		public void SaveAndEnvelopeRoundTripThroughProtoUtils()
		{
			var save = Save();
			var read = ProtoUtils.deserialize<TMsg_SavedData>(ProtoUtils.serialize(save, false, 3), false);
			// With strict set, Equivalent compares every member recursively and also fails on
			// members that exist on only one side.
			Assert.Equivalent(save, read, true);

			// The save's bytes ride inside the envelope's proto_data, the shape of a server
			// response.
			var envelope = new TMsg_ServerResponse { error_code = 0, proto_data = ProtoUtils.serialize(save, false, 3) };
			var back = ProtoUtils.deserialize<TMsg_ServerResponse>(ProtoUtils.serialize(envelope, false, 3), false);
			Assert.Equal(envelope.proto_data, back.proto_data);
			// The nested bytes must decode back to the same save after passing through the outer
			// message.
			Assert.Equivalent(save, ProtoUtils.deserialize<TMsg_SavedData>(back.proto_data, false), true);
		}

		[Fact]
		public void NewMessagesMatchAttributeModelBytes()
		{
			var achievments = new TMsg_AchievmentsSavedData();
			achievments.records.Add(new TMsg_AchievmentRecord { id = "CgkI_first", progress = 37.5 });
			achievments.records.Add(new TMsg_AchievmentRecord { id = "CgkI_second", progress = 100 });
			// This reuses the save's additional values with one more flag set, so the comparison
			// covers a mostly filled message.
			var values = Save().additionalValues;
			values.isFeedbackGiven = true;
			var pack = new TMsg_ClientLogsPack { unique_id = "d41d8cd98f00b204e9800998ecf8427e" };
			pack.records.Add(LogRecord(1));
			pack.records.Add(LogRecord(2));
			var logs = new TMsg_ClientLogsSave { next_pack = pack };
			logs.records.Add(LogRecord(3));
			var device = new TMsg_DeviceInfo
			{
				platform = 11, deviceModel = "Phone X", deviceName = "x", deviceType = -1, deviceUniqueIdentifier = "abc123", systemMemorySize = 2048,
				processorType = "ARM64", processorCount = 8, processorFrequency = 2400, supportsVibration = true, supportsAccelerometer = true,
				supportsGyroscope = false, supportsLocationService = true, graphicsDeviceID = 5, graphicsDeviceName = "GPU", graphicsDeviceType = 17,
				graphicsDeviceVendor = "Vendor", graphicsDeviceVendorID = 4318, graphicsDeviceVersion = "3.2", graphicsMemorySize = 512,
				graphicsMultiThreaded = true, graphicsShaderLevel = 50, maxTextureSize = 8192, supportedRenderTargetCount = 4,
				supportsImageEffects = true, operatingSystem = "Android OS 9", client_version_minor = 3, display_width = 1080,
				display_height = 1920, display_dpi = 420.5f,
			};
			var runtime = RuntimeTypeModel.Create();
			// Each message, from a single achievement record up to the device info, is serialized
			// by both models, and the two byte arrays must be identical.
			foreach (object msg in new object[] { achievments.records[0], achievments, values, LogRecord(4), pack, logs, device })
				Assert.Equal(Bytes(runtime, msg), Bytes(new MySerializer(), msg));
		}

		/// <summary>
		/// Serializes one message with the given model into memory and returns the bytes.
		/// </summary>
		static byte[] Bytes(TypeModel model, object msg)
		{
			var stream = new MemoryStream();
			model.Serialize(stream, msg);
			return stream.ToArray();
		}
	}
}
