/*
 * Hand-written protobuf encoders and decoders for the resources-controller message, the roulette
 * bonus list and its records, the sale pack list, and the sale pack record. Each Write rejects
 * subclasses and emits fields in field-number order. It skips optional fields whose *Specified
 * flag is false and appends any unknown fields kept from an earlier read. Each Read loops over
 * field headers until the reader returns 0, creating the target lazily and registering it with
 * NoteObject before filling it. Each list message writes every record as its own length-delimited
 * field 1 through paired StartSubItem/EndSubItem calls, and reads them back the same way.
 */
using MyProtoClasses;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class MySerializer : TypeModel
{
	/// <summary>
	/// Fields 1–7, 14 and 15 are always written, even when zero; fields 8–13 and 16 are written
	/// only when their *Specified flag is set. Doubles use Fixed64 (8 bytes each), while ints,
	/// longs and bools use varints. For example, goldCount = 5 becomes header byte 40 (5&lt;&lt;3 |
	/// 0) followed by the byte 5.
	/// </summary>
	private static void Write(TMsg_ResourcesController obj, ProtoWriter dest)
	{
		// The exact-type check makes a subclass throw here rather than being written as the base
		// message with its extra members silently dropped.
		if (obj.GetType() != typeof(TMsg_ResourcesController))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_ResourcesController), obj.GetType());
		}
		int filledLocationSlots = obj.filledLocationSlots;
		// Varint int32 values: a negative value is sign-extended and takes ten bytes on the wire,
		// while small positive values take one.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(filledLocationSlots, dest);
		double carrotCount = obj.carrotCount;
		// Fixed64 means a double always costs 1 header byte plus 8 value bytes, so even a zero
		// carrotCount adds 9 bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(carrotCount, dest);
		double carrotForLevelUp = obj.carrotForLevelUp;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(carrotForLevelUp, dest);
		double rabbitsTotal = obj.rabbitsTotal;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(rabbitsTotal, dest);
		int goldCount = obj.goldCount;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(goldCount, dest);
		int resourceTarget = obj.resourceTarget;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(resourceTarget, dest);
		int currentLocationLevel = obj.currentLocationLevel;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(currentLocationLevel, dest);
		// When the flag is false the field is left off the wire entirely, so a reader merging into
		// a fresh object keeps the member and its flag at their defaults.
		if (obj.currentRouletteBonusPackIdSpecified)
		{
			int currentRouletteBonusPackId = obj.currentRouletteBonusPackId;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentRouletteBonusPackId, dest);
		}
		if (obj.currentRouletteBonusIdSpecified)
		{
			int currentRouletteBonusId = obj.currentRouletteBonusId;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentRouletteBonusId, dest);
		}
		if (obj.currentRouletteBonusDtEndSpecified)
		{
			long currentRouletteBonusDtEnd = obj.currentRouletteBonusDtEnd;
			// The long is written as a varint through WriteInt64, so only its magnitude, not its
			// type, decides its length.
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt64(currentRouletteBonusDtEnd, dest);
		}
		if (obj.currentMiniGameAttemptsSpecified)
		{
			int currentMiniGameAttempts = obj.currentMiniGameAttempts;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentMiniGameAttempts, dest);
		}
		if (obj.isMiniGameAtteptInfinitySpecified)
		{
			bool isMiniGameAtteptInfinity = obj.isMiniGameAtteptInfinity;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			// A bool goes out as a varint 0 or 1 under its own header.
			ProtoWriter.WriteBoolean(isMiniGameAtteptInfinity, dest);
		}
		if (obj.nextMiniGameFreeAttemptDtSpecified)
		{
			long nextMiniGameFreeAttemptDt = obj.nextMiniGameFreeAttemptDt;
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt64(nextMiniGameFreeAttemptDt, dest);
		}
		// Fields 14 and 15 have no flag and are always sent, placed after the optional 8–13 so the
		// output stays in ascending field-number order.
		double rabbitsCount = obj.rabbitsCount;
		ProtoWriter.WriteFieldHeader(14, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(rabbitsCount, dest);
		double locationCarrotCount = obj.locationCarrotCount;
		ProtoWriter.WriteFieldHeader(15, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(locationCarrotCount, dest);
		if (obj.ufoCountCatchedSpecified)
		{
			int ufoCountCatched = obj.ufoCountCatched;
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(ufoCountCatched, dest);
		}
		// Fields that Read could not match were stored on the object; writing them back here lets
		// an unknown field survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// If obj is null a new instance is built on the first field; if an instance is passed in, only
	/// the fields present on the wire overwrite its members. The nested if chain is a dispatch on
	/// field numbers 1–16, and the loop stops when ReadFieldHeader returns 0 at the end of the
	/// message or sub-item.
	/// </summary>
	private static TMsg_ResourcesController Read(TMsg_ResourcesController obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (fieldNumber != 8)
										{
											if (fieldNumber != 9)
											{
												if (fieldNumber != 10)
												{
													if (fieldNumber != 11)
													{
														if (fieldNumber != 12)
														{
															if (fieldNumber != 13)
															{
																if (fieldNumber != 14)
																{
																	if (fieldNumber != 15)
																	{
																		if (fieldNumber != 16)
																		{
																			// The object must exist before an unknown field is
																			// handled, because AppendExtensionData stores the
																			// field on it; that call also consumes the field's
																			// payload so the next header can be read.
																			if (obj == null)
																			{
																				obj = new TMsg_ResourcesController();
																				// The new instance is registered with the reader
																				// before any of its fields are assigned.
																				ProtoReader.NoteObject(obj, source);
																			}
																			source.AppendExtensionData(obj);
																		}
																		else
																		{
																			if (obj == null)
																			{
																				obj = new TMsg_ResourcesController();
																				ProtoReader.NoteObject(obj, source);
																			}
																			int ufoCountCatched = source.ReadInt32();
																			obj.ufoCountCatched = ufoCountCatched;
																			// The flag is set whenever field 16 appears, even
																			// with value 0. A wire value of 0 therefore yields
																			// ufoCountCatched = 0 with the flag true, and a
																			// later Write emits field 16 again.
																			obj.ufoCountCatchedSpecified = true;
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			obj = new TMsg_ResourcesController();
																			ProtoReader.NoteObject(obj, source);
																		}
																		double locationCarrotCount = source.ReadDouble();
																		// Plain fields have no flag, so a present value just
																		// overwrites the member and an absent one leaves it
																		// unchanged.
																		obj.locationCarrotCount = locationCarrotCount;
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		obj = new TMsg_ResourcesController();
																		ProtoReader.NoteObject(obj, source);
																	}
																	double rabbitsCount = source.ReadDouble();
																	obj.rabbitsCount = rabbitsCount;
																}
															}
															else
															{
																if (obj == null)
																{
																	obj = new TMsg_ResourcesController();
																	ProtoReader.NoteObject(obj, source);
																}
																long nextMiniGameFreeAttemptDt = source.ReadInt64();
																obj.nextMiniGameFreeAttemptDt = nextMiniGameFreeAttemptDt;
																// As with the other optional fields, reading the
																// value marks it specified so Write reproduces it.
																obj.nextMiniGameFreeAttemptDtSpecified = true;
															}
														}
														else
														{
															if (obj == null)
															{
																obj = new TMsg_ResourcesController();
																ProtoReader.NoteObject(obj, source);
															}
															bool isMiniGameAtteptInfinity = source.ReadBoolean();
															obj.isMiniGameAtteptInfinity = isMiniGameAtteptInfinity;
															obj.isMiniGameAtteptInfinitySpecified = true;
														}
													}
													else
													{
														if (obj == null)
														{
															obj = new TMsg_ResourcesController();
															ProtoReader.NoteObject(obj, source);
														}
														int currentMiniGameAttempts = source.ReadInt32();
														obj.currentMiniGameAttempts = currentMiniGameAttempts;
														// A zero attempts count read from the wire still
														// counts as specified, distinct from the field never
														// being sent.
														obj.currentMiniGameAttemptsSpecified = true;
													}
												}
												else
												{
													if (obj == null)
													{
														obj = new TMsg_ResourcesController();
														ProtoReader.NoteObject(obj, source);
													}
													long currentRouletteBonusDtEnd = source.ReadInt64();
													obj.currentRouletteBonusDtEnd = currentRouletteBonusDtEnd;
													obj.currentRouletteBonusDtEndSpecified = true;
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new TMsg_ResourcesController();
													ProtoReader.NoteObject(obj, source);
												}
												int currentRouletteBonusId = source.ReadInt32();
												obj.currentRouletteBonusId = currentRouletteBonusId;
												obj.currentRouletteBonusIdSpecified = true;
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new TMsg_ResourcesController();
												ProtoReader.NoteObject(obj, source);
											}
											int currentRouletteBonusPackId = source.ReadInt32();
											obj.currentRouletteBonusPackId = currentRouletteBonusPackId;
											obj.currentRouletteBonusPackIdSpecified = true;
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new TMsg_ResourcesController();
											ProtoReader.NoteObject(obj, source);
										}
										int currentLocationLevel = source.ReadInt32();
										obj.currentLocationLevel = currentLocationLevel;
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new TMsg_ResourcesController();
										ProtoReader.NoteObject(obj, source);
									}
									int resourceTarget = source.ReadInt32();
									obj.resourceTarget = resourceTarget;
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new TMsg_ResourcesController();
									ProtoReader.NoteObject(obj, source);
								}
								int goldCount = source.ReadInt32();
								obj.goldCount = goldCount;
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new TMsg_ResourcesController();
								ProtoReader.NoteObject(obj, source);
							}
							double rabbitsTotal = source.ReadDouble();
							obj.rabbitsTotal = rabbitsTotal;
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new TMsg_ResourcesController();
							ProtoReader.NoteObject(obj, source);
						}
						double carrotForLevelUp = source.ReadDouble();
						obj.carrotForLevelUp = carrotForLevelUp;
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new TMsg_ResourcesController();
						ProtoReader.NoteObject(obj, source);
					}
					double carrotCount = source.ReadDouble();
					obj.carrotCount = carrotCount;
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new TMsg_ResourcesController();
					ProtoReader.NoteObject(obj, source);
				}
				int filledLocationSlots = source.ReadInt32();
				obj.filledLocationSlots = filledLocationSlots;
			}
		}
		// Input with no fields at all still returns a new instance rather than null, and an
		// instance passed in is returned as it was.
		if (obj == null)
		{
			obj = new TMsg_ResourcesController();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// A null list and an empty list both produce no field 1 at all. Otherwise each record is a
	/// separate repeated field-1 entry, not a packed block.
	/// </summary>
	private static void Write(TMsg_RouletteBonuses obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(TMsg_RouletteBonuses))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_RouletteBonuses), obj.GetType());
		}
		List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord> bonuses_list = obj.bonuses_list;
		if (bonuses_list != null)
		{
			foreach (TMsg_RouletteBonuses.TMsg_RouletteBonusRecord current in bonuses_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem and EndSubItem must be paired around the nested write. The token
				// lets the writer fill in the record's length prefix once its bytes are known.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				MySerializer.Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Uses the same lazy-create and merge pattern as the other readers. Field 1 holds the repeated
	/// bonus records, and every other field number goes to extension data.
	/// </summary>
	private static TMsg_RouletteBonuses Read(TMsg_RouletteBonuses obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new TMsg_RouletteBonuses();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new TMsg_RouletteBonuses();
					ProtoReader.NoteObject(obj, source);
				}
				List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord> list = obj.bonuses_list;
				if (list == null)
				{
					list = new List<TMsg_RouletteBonuses.TMsg_RouletteBonusRecord>();
				}
				// Capturing the field number lets the do-while take a whole run of consecutive
				// field-1 records at once. TryReadFieldHeader consumes the next header only if it
				// matches and otherwise leaves it for the outer loop.
				int field = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes each record a new instance. The sub-item token bounds the
					// nested reader, so its loop ends at the record's boundary instead of running
					// into the next one.
					TMsg_RouletteBonuses.TMsg_RouletteBonusRecord item = MySerializer.Read((TMsg_RouletteBonuses.TMsg_RouletteBonusRecord)null, source);
					ProtoReader.EndSubItem(token, source);
					// Records are added in wire order, so their order matches the order Write
					// emitted them in.
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
			}
		}
		if (obj == null)
		{
			obj = new TMsg_RouletteBonuses();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// All three int32 fields are always written as varints: id as 1, bonus_value as 2,
	/// order_number as 3. For example, id = 3 becomes the bytes 0x08 0x03.
	/// </summary>
	private static void Write(TMsg_RouletteBonuses.TMsg_RouletteBonusRecord obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(TMsg_RouletteBonuses.TMsg_RouletteBonusRecord))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_RouletteBonuses.TMsg_RouletteBonusRecord), obj.GetType());
		}
		int id = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		int bonusValue = obj.bonus_value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(bonusValue, dest);
		int orderNumber = obj.order_number;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(orderNumber, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 1–3 fill id, bonus_value and order_number; any other field number is kept as
	/// extension data. A record with no fields still comes back as a default instance.
	/// </summary>
	private static TMsg_RouletteBonuses.TMsg_RouletteBonusRecord Read(TMsg_RouletteBonuses.TMsg_RouletteBonusRecord obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							obj = new TMsg_RouletteBonuses.TMsg_RouletteBonusRecord();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							obj = new TMsg_RouletteBonuses.TMsg_RouletteBonusRecord();
							ProtoReader.NoteObject(obj, source);
						}
						int order_number = source.ReadInt32();
						obj.order_number = order_number;
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new TMsg_RouletteBonuses.TMsg_RouletteBonusRecord();
						ProtoReader.NoteObject(obj, source);
					}
					int bonus_value = source.ReadInt32();
					obj.bonus_value = bonus_value;
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new TMsg_RouletteBonuses.TMsg_RouletteBonusRecord();
					ProtoReader.NoteObject(obj, source);
				}
				int id = source.ReadInt32();
				obj.id = id;
			}
		}
		if (obj == null)
		{
			obj = new TMsg_RouletteBonuses.TMsg_RouletteBonusRecord();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Shares the layout of the roulette bonus list: each non-null record becomes its own
	/// length-delimited field 1, wrapped in a StartSubItem/EndSubItem pair around the record
	/// writer.
	/// </summary>
	private static void Write(TMsg_SalePacks obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(TMsg_SalePacks))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_SalePacks), obj.GetType());
		}
		List<TMsg_SalePacks.TMsg_SalePackRecord> sale_packs_list = obj.sale_packs_list;
		if (sale_packs_list != null)
		{
			foreach (TMsg_SalePacks.TMsg_SalePackRecord current in sale_packs_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				MySerializer.Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the roulette bonus list reader. Field 1 is drained in runs through
	/// TryReadFieldHeader, with each record decoded into a new instance within its sub-item bounds.
	/// </summary>
	private static TMsg_SalePacks Read(TMsg_SalePacks obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new TMsg_SalePacks();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new TMsg_SalePacks();
					ProtoReader.NoteObject(obj, source);
				}
				List<TMsg_SalePacks.TMsg_SalePackRecord> list = obj.sale_packs_list;
				if (list == null)
				{
					list = new List<TMsg_SalePacks.TMsg_SalePackRecord>();
				}
				// The same field number must repeat back to back for the inner loop to continue; a
				// field-1 record that comes after some other field starts a new pass of this
				// branch.
				int field = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					TMsg_SalePacks.TMsg_SalePackRecord item = MySerializer.Read((TMsg_SalePacks.TMsg_SalePackRecord)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
			}
		}
		if (obj == null)
		{
			obj = new TMsg_SalePacks();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Ints and bools here are always written. The three strings are written only when non-null,
	/// and the three price fields only when their flags are set.
	/// </summary>
	private static void Write(TMsg_SalePacks.TMsg_SalePackRecord obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(TMsg_SalePacks.TMsg_SalePackRecord))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_SalePacks.TMsg_SalePackRecord), obj.GetType());
		}
		int id = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		string sku = obj.sku;
		// Protobuf has no null string, so a null sku is encoded by leaving field 2 out. An empty
		// string is still written, as a zero-length field.
		if (sku != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(sku, dest);
		}
		int nameResId = obj.name_res_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(nameResId, dest);
		int descrResId = obj.descr_res_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(descrResId, dest);
		bool showInGameStore = obj.show_in_game_store;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(showInGameStore, dest);
		int numberCarrots = obj.number_carrots;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(numberCarrots, dest);
		// Both store SKUs follow the same rule: null means absent, and any non-null value,
		// including empty, is written with its length prefix.
		string googleStoreSku = obj.google_store_sku;
		if (googleStoreSku != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(googleStoreSku, dest);
		}
		string appleStoreSku = obj.apple_store_sku;
		if (appleStoreSku != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(appleStoreSku, dest);
		}
		float rouletteChance = obj.roulette_chance;
		// The float uses Fixed32, so header byte 77 (9<<3 | 5) is followed by exactly 4 bytes
		// whatever the chance value.
		ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(rouletteChance, dest);
		int rouletteOrderNumber = obj.roulette_order_number;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		ProtoWriter.WriteInt32(rouletteOrderNumber, dest);
		bool consumable = obj.consumable;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(consumable, dest);
		// Each platform price is optional and independent, so a record can carry any mix of fields
		// 12, 13 and 14.
		if (obj.price_vkSpecified)
		{
			int price_vk = obj.price_vk;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(price_vk, dest);
		}
		if (obj.price_okSpecified)
		{
			int price_ok = obj.price_ok;
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(price_ok, dest);
		}
		if (obj.price_fbSpecified)
		{
			int price_fb = obj.price_fb;
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(price_fb, dest);
		}
		// Unknown fields stored on the record are written last, after all the known ones.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
