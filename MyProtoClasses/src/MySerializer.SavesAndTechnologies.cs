/*
 * Reads and writes protocol-buffer messages for sale-pack records, saved game data, save
 * responses, server responses and technology state, as static Read and Write overloads on the
 * MySerializer type model. Each Read loops over field headers until the reader reports none left.
 * It creates its target object the first time it needs one and registers it with NoteObject, and
 * it returns a default-constructed object for empty input, so it never returns null. Nested
 * messages are handled by wrapping a call to the matching overload in StartSubItem and EndSubItem,
 * so SavedData calls into TechnologiesController, which calls into TechnologyItem. Unknown field
 * numbers are kept as extension data on read and written back after the known fields, and optional
 * scalars carry a companion Specified flag that Read sets and Write checks.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using MyProtoClasses;
using System.Collections.Generic;

public sealed partial class MySerializer : TypeModel {
	/// <summary>
	/// Merges the incoming fields into value, or into a new record when value is null, and returns
	/// that record. Example: input holding field 6 and then an unknown field 20 creates the record
	/// while handling field 6, sets number_carrots, then keeps field 20 as extension data on the
	/// same object.
	/// </summary>
	private static global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord Read(global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord value, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
		// loop. Fields may arrive in any order, and a number that appears twice overwrites the
		// earlier value.
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					// The record is created lazily in every branch, so an instance supplied by the
					// caller is updated in place rather than replaced. NoteObject registers a
					// newly created instance with the reader before any field is assigned to it.
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.id = reader.ReadInt32();
					break;
				case 2:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Because of the null check, a null result leaves any existing sku in place
					// instead of clearing it. The same pattern is used for the two store SKUs
					// below.
					string text = reader.ReadString();
					if (text != null) {
						value.sku = text;
					}
					break;
				case 3:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.name_res_id = reader.ReadInt32();
					break;
				case 4:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.descr_res_id = reader.ReadInt32();
					break;
				case 5:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.show_in_game_store = reader.ReadBoolean();
					break;
				case 6:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.number_carrots = reader.ReadInt32();
					break;
				case 7:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text2 = reader.ReadString();
					if (text2 != null) {
						value.google_store_sku = text2;
					}
					break;
				case 8:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text3 = reader.ReadString();
					if (text3 != null) {
						value.apple_store_sku = text3;
					}
					break;
				case 9:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Field 9 is read as a 32-bit float, unlike the integer fields around it.
					value.roulette_chance = reader.ReadSingle();
					break;
				case 10:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.roulette_order_number = reader.ReadInt32();
					break;
				case 11:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.consumable = reader.ReadBoolean();
					break;
				case 12:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.price_vk = reader.ReadInt32();
					// Fields 12 to 14 are optional. Setting the Specified flag together with the
					// value records that the price was present, which separates an explicit 0 from
					// an absent field.
					value.price_vkSpecified = true;
					break;
				case 13:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.price_ok = reader.ReadInt32();
					value.price_okSpecified = true;
					break;
				case 14:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.price_fb = reader.ReadInt32();
					value.price_fbSpecified = true;
					break;
				default:
					if (value == null) {
						global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// A field number this method does not recognise is stored on the object
					// instead of being dropped, so it survives if the record is written out again.
					reader.AppendExtensionData(value);
					break;
			}
		}
		// This branch is reached only when the input held no fields at all, so callers get a
		// default record and never null.
		if (value == null) {
			global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord created = new global::MyProtoClasses.TMsg_SalePacks.TMsg_SalePackRecord();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Emits fields in ascending number order. Field 1 is always written, sub-messages 2, 3, 6 and
	/// 7 only when they are non-null, and scalars 4 and 5 only when their Specified flags are set.
	/// </summary>
	private static void Write(TMsg_SavedData value, ProtoWriter writer) {
		// Only the exact type is accepted. An instance of a derived type makes
		// ThrowUnexpectedSubtype raise instead of quietly writing only the base fields.
		if (value.GetType() != typeof(TMsg_SavedData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_SavedData), value.GetType());
		}
		long lastSaveDateTime = value.lastSaveDateTime;
		// Field 1 is written even when it is zero, so a reader always receives lastSaveDateTime.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(lastSaveDateTime, writer);
		TMsg_ResourcesController resourcesController = value.resourcesController;
		SubItemToken token;
		if (resourcesController != null) {
			// WireType.String marks a length-delimited payload. StartSubItem and EndSubItem
			// bracket the nested Write so the writer can record the child's length after its body
			// has been produced.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			token = ProtoWriter.StartSubItem(resourcesController, writer);
			Write(resourcesController, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		TMsg_TechnologiesController technologiesController = value.technologiesController;
		if (technologiesController != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			token = ProtoWriter.StartSubItem(technologiesController, writer);
			Write(technologiesController, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// When the flag is false, field 4 is omitted entirely, and a reader then leaves
		// lastSaveDateTimeOnServerSpecified unset.
		if (value.lastSaveDateTimeOnServerSpecified) {
			long lastSaveDateTimeOnServer = value.lastSaveDateTimeOnServer;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastSaveDateTimeOnServer, writer);
		}
		if (value.lastLoggedinUserIdSpecified) {
			int lastLoggedinUserId = value.lastLoggedinUserId;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastLoggedinUserId, writer);
		}
		TMsg_TutorialController tutorialController = value.tutorialController;
		if (tutorialController != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			token = ProtoWriter.StartSubItem(tutorialController, writer);
			Write(tutorialController, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		TMsg_AdditionalValues additionalValues = value.additionalValues;
		if (additionalValues != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			token = ProtoWriter.StartSubItem(additionalValues, writer);
			Write(additionalValues, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Re-emits any unknown fields that Read captured, after all the known ones.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Nested messages are merged rather than replaced: the current child is passed to the matching
	/// Read, which returns it updated, or returns a new instance when the child was null.
	/// </summary>
	private static TMsg_SavedData Read(TMsg_SavedData value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.lastSaveDateTime = reader.ReadInt64();
					break;
				case 2: {
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// StartSubItem limits the nested Read to this field's length, so its header
					// loop stops at the child's end, and EndSubItem then restores the outer
					// position. Without this pairing, the child would go on to consume the
					// parent's remaining fields.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::MyProtoClasses.TMsg_ResourcesController resourcesController = Read(value.resourcesController, reader);
					ProtoReader.EndSubItem(token, reader);
					// The guard keeps the existing child when the result is null. The nested Read
					// shown here ends by creating an object, so in practice the assignment always
					// happens.
					if (resourcesController != null) {
						value.resourcesController = resourcesController;
					}
					break;
				}
				case 3: {
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::MyProtoClasses.TMsg_TechnologiesController technologiesController = Read(value.technologiesController, reader);
					ProtoReader.EndSubItem(token, reader);
					if (technologiesController != null) {
						value.technologiesController = technologiesController;
					}
					break;
				}
				case 4:
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.lastSaveDateTimeOnServer = reader.ReadInt64();
					// The flag is set along with the value so that a later Write emits field 4
					// again.
					value.lastSaveDateTimeOnServerSpecified = true;
					break;
				case 5:
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.lastLoggedinUserId = reader.ReadInt32();
					// As with field 4, the flag marks the user id as present, so Write sends it
					// even when it is 0.
					value.lastLoggedinUserIdSpecified = true;
					break;
				case 6: {
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::MyProtoClasses.TMsg_TutorialController tutorialController = Read(value.tutorialController, reader);
					ProtoReader.EndSubItem(token, reader);
					if (tutorialController != null) {
						value.tutorialController = tutorialController;
					}
					break;
				}
				case 7: {
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					TMsg_AdditionalValues additionalValues = Read(value.additionalValues, reader);
					ProtoReader.EndSubItem(token, reader);
					if (additionalValues != null) {
						value.additionalValues = additionalValues;
					}
					break;
				}
				default:
					if (value == null) {
						TMsg_SavedData created = new TMsg_SavedData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) {
			TMsg_SavedData created = new TMsg_SavedData();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes dt_last_save as field 1 unconditionally, then any preserved unknown fields.
	/// </summary>
	private static void Write(TMsg_SaveGameDataResponse value, ProtoWriter writer) {
		if (value.GetType() != typeof(TMsg_SaveGameDataResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_SaveGameDataResponse), value.GetType());
		}
		long dt_last_save = value.dt_last_save;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(dt_last_save, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	private static TMsg_SaveGameDataResponse Read(TMsg_SaveGameDataResponse value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// An if/else takes the place of a switch with a single known case, and any field other
			// than 1 is preserved as extension data.
			if (field != 1) {
				if (value == null) {
					TMsg_SaveGameDataResponse created = new TMsg_SaveGameDataResponse();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
			}
			else {
				if (value == null) {
					TMsg_SaveGameDataResponse created = new TMsg_SaveGameDataResponse();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.dt_last_save = reader.ReadInt64();
			}
		}
		if (value == null) {
			TMsg_SaveGameDataResponse created = new TMsg_SaveGameDataResponse();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// error_code is always written. proto_data is written only when it is flagged as specified and
	/// is also non-null, so a set flag paired with a null array emits nothing for field 2.
	/// </summary>
	private static void Write(TMsg_ServerResponse value, ProtoWriter writer) {
		if (value.GetType() != typeof(TMsg_ServerResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_ServerResponse), value.GetType());
		}
		int error_code = value.error_code;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(error_code, writer);
		if (value.proto_dataSpecified) {
			byte[] proto_data = value.proto_data;
			if (proto_data != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteBytes(proto_data, writer);
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	private static TMsg_ServerResponse Read(TMsg_ServerResponse value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if (value == null) {
						TMsg_ServerResponse created = new TMsg_ServerResponse();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.error_code = reader.ReadInt32();
					break;
				case 2: {
					if (value == null) {
						TMsg_ServerResponse created = new TMsg_ServerResponse();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// AppendBytes receives the current proto_data, so a field 2 that occurs more
					// than once produces the combined bytes rather than only the last chunk.
					byte[] array = ProtoReader.AppendBytes(value.proto_data, reader);
					if (array != null) {
						value.proto_data = array;
					}
					// The flag is set once field 2 has been seen, whether or not the returned
					// array replaced the old one.
					value.proto_dataSpecified = true;
					break;
				}
				default:
					if (value == null) {
						TMsg_ServerResponse created = new TMsg_ServerResponse();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) {
			TMsg_ServerResponse created = new TMsg_ServerResponse();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Fields 1 and 4 are always written, even when they are zero. Fields 5 and 6 are written only
	/// when their Specified flags are set.
	/// </summary>
	private static void Write(TMsg_TechnologiesController value, ProtoWriter writer) {
		if (value.GetType() != typeof(TMsg_TechnologiesController)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_TechnologiesController), value.GetType());
		}
		int targetTemporaryBoosterId = value.targetTemporaryBoosterId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(targetTemporaryBoosterId, writer);
		// Each list entry gets its own field-2 header and length-delimited body, the unpacked
		// repeated form that Read's do/while loop consumes. A null or empty list writes nothing
		// for field 2.
		List<TMsg_TechnologiesController.TMsg_TechnologyItem> technology_items = value.technology_items;
		if (technology_items != null) {
			foreach (TMsg_TechnologiesController.TMsg_TechnologyItem technologyItem in technology_items) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(technologyItem, writer);
				Write(technologyItem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Booster items use the same repeated encoding under field 3, with the
		// TMsg_TemporaryBoosterItem overload called for each entry.
		List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem> tempotary_booster_items = value.tempotary_booster_items;
		if (tempotary_booster_items != null) {
			foreach (TMsg_TechnologiesController.TMsg_TemporaryBoosterItem boosterItem in tempotary_booster_items) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(boosterItem, writer);
				Write(boosterItem, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		int currentMutationLevel = value.currentMutationLevel;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(currentMutationLevel, writer);
		if (value.nextDtRewardVideoForTechnologySpecified) {
			long nextDtRewardVideoForTechnology = value.nextDtRewardVideoForTechnology;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(nextDtRewardVideoForTechnology, writer);
		}
		if (value.rewardVideoTechnologyIdSpecified) {
			int rewardVideoTechnologyId = value.rewardVideoTechnologyId;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardVideoTechnologyId, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Scalars overwrite earlier values, while the two repeated fields collect one sub-message per
	/// occurrence. Unknown numbers go to extension data, and empty input yields a default
	/// controller.
	/// </summary>
	private static TMsg_TechnologiesController Read(TMsg_TechnologiesController value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.targetTemporaryBoosterId = reader.ReadInt32();
					break;
				case 2: {
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// When technology_items already holds a list, entries are appended to it, so
					// merging into an existing controller extends that list instead of replacing
					// it.
					List<TMsg_TechnologiesController.TMsg_TechnologyItem> list = value.technology_items;
					if (list == null) {
						list = new List<TMsg_TechnologiesController.TMsg_TechnologyItem>();
					}
					// FieldNumber is captured so the loop can keep consuming consecutive entries
					// with the same number. Example: three back-to-back field-2 entries are all
					// read during this one visit. TryReadFieldHeader returns false at the next
					// different field, which the outer loop then reads.
					int fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing a null target makes each entry a fresh TMsg_TechnologyItem
						// instead of a merge into an earlier one.
						TMsg_TechnologiesController.TMsg_TechnologyItem item = Read((TMsg_TechnologiesController.TMsg_TechnologyItem)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3: {
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem> list2 = value.tempotary_booster_items;
					if (list2 == null) {
						list2 = new List<TMsg_TechnologiesController.TMsg_TemporaryBoosterItem>();
					}
					// The same same-number loop collects consecutive field-3 booster entries, each
					// read into a new object.
					int fieldNumber2 = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						TMsg_TechnologiesController.TMsg_TemporaryBoosterItem item2 = Read((TMsg_TechnologiesController.TMsg_TemporaryBoosterItem)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					break;
				}
				case 4:
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.currentMutationLevel = reader.ReadInt32();
					break;
				case 5:
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.nextDtRewardVideoForTechnology = reader.ReadInt64();
					// Setting this flag lets Write send field 5 again on the next save.
					value.nextDtRewardVideoForTechnologySpecified = true;
					break;
				case 6:
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.rewardVideoTechnologyId = reader.ReadInt32();
					value.rewardVideoTechnologyIdSpecified = true;
					break;
				default:
					if (value == null) {
						TMsg_TechnologiesController created = new TMsg_TechnologiesController();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) {
			TMsg_TechnologiesController created = new TMsg_TechnologiesController();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// id and level are always written, even when they are zero, followed by any preserved unknown
	/// fields.
	/// </summary>
	private static void Write(TMsg_TechnologiesController.TMsg_TechnologyItem value, ProtoWriter writer) {
		if (value.GetType() != typeof(TMsg_TechnologiesController.TMsg_TechnologyItem)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_TechnologiesController.TMsg_TechnologyItem), value.GetType());
		}
		int id = value.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(id, writer);
		int level = value.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads id as field 1 and level as field 2, and keeps other numbers as extension data. With
	/// empty input the loop ends at once and a default item is returned.
	/// </summary>
	private static TMsg_TechnologiesController.TMsg_TechnologyItem Read(TMsg_TechnologiesController.TMsg_TechnologyItem value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if (value == null) {
						TMsg_TechnologiesController.TMsg_TechnologyItem created = new TMsg_TechnologiesController.TMsg_TechnologyItem();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.id = reader.ReadInt32();
					break;
				case 2:
					if (value == null) {
						TMsg_TechnologiesController.TMsg_TechnologyItem created = new TMsg_TechnologiesController.TMsg_TechnologyItem();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.level = reader.ReadInt32();
					break;
				default:
					if (value == null) {
						TMsg_TechnologiesController.TMsg_TechnologyItem created = new TMsg_TechnologiesController.TMsg_TechnologyItem();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) {
			TMsg_TechnologiesController.TMsg_TechnologyItem created = new TMsg_TechnologiesController.TMsg_TechnologyItem();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
}
