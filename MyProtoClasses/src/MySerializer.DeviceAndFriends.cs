/*
 * Encodes and decodes several protocol-buffer messages with protobuf-net's ProtoReader and
 * ProtoWriter, using one hand-written Read and one Write overload per message type. Each Read
 * loops over field headers until ReadFieldHeader returns zero, creates its result on the first
 * field and registers it with NoteObject, and sends field numbers it has no case for into the
 * object's extension data. It still returns a fresh empty object when no fields arrive. Each Write
 * first rejects subclasses, then emits fields in ascending field-number order, skipping null
 * strings and unset optional values, and finally replays stored extension data. Nested messages
 * are framed with StartSubItem/EndSubItem around a recursive call to the matching overload, so
 * each token must reach its own paired End call.
 */
using MyProtoClasses;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Merges a TMsg_ClientLogsSave from the current message scope into obj, or builds one when obj
    /// is null, so the result is never null. Field 1 is a nested pack, field 2 a repeated record
    /// list, and any other field is kept as extension data.
    /// </summary>
    private static TMsg_ClientLogsSave Read(TMsg_ClientLogsSave obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the field number just read, and the reader keeps its wire type
        // for the next Read call.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Holds the framing token between StartSubItem and EndSubItem. Each EndSubItem must
            // get the token from its own StartSubItem so that the reader's limit returns to the
            // enclosing message.
            SubItemToken token;
            switch (fieldNumber)
            {
                case 1:
                {
                    // The object is created on the first field rather than up front, so a
                    // caller-supplied obj is reused. NoteObject registers the new instance with
                    // the reader right after construction and before any nested read.
                    if (obj == null)
                    {
                        obj = new TMsg_ClientLogsSave();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Passing the existing pack lets the nested Read merge into it instead of
                    // replacing it, so repeated occurrences of field 1 combine into one pack.
                    TMsg_ClientLogsPack next_pack = obj.next_pack;
                    token = ProtoReader.StartSubItem(reader);
                    TMsg_ClientLogsPack pack = Read(next_pack, reader);
                    // EndSubItem fails if the nested read did not stop exactly at the sub-item's
                    // end, and it restores the outer limit. Without it, later fields would be read
                    // as part of the pack.
                    ProtoReader.EndSubItem(token, reader);
                    // Only a non-null result replaces the field, so a pack already held is kept if
                    // the nested read yields null.
                    if (pack != null)
                    {
                        obj.next_pack = pack;
                    }
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new TMsg_ClientLogsSave();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Items go into the object's current list when it has one; otherwise a new
                    // local list is made here.
                    List<TMsg_ClientLogRecord> records = obj.records;
                    if (records == null)
                    {
                        records = new List<TMsg_ClientLogRecord>();
                    }
                    // The field number is captured so that the do/while can keep consuming
                    // back-to-back occurrences of the same field. TryReadFieldHeader only advances
                    // when the next header carries this number; otherwise it leaves the header for
                    // the outer loop. With three consecutive field-2 entries the body runs three
                    // times, and then the outer loop resumes at whatever follows.
                    int field = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Each element is read into a fresh instance because null is passed in, so
                        // elements never merge into one another.
                        TMsg_ClientLogRecord item = Read((TMsg_ClientLogRecord)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        records.Add(item);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                }
            }
            // Reached only for field numbers without a case above, because every handled case ends
            // in continue.
            if (obj == null)
            {
                obj = new TMsg_ClientLogsSave();
                ProtoReader.NoteObject(obj, reader);
            }
            // Copies the unknown field's raw bytes into obj's extension storage, which also
            // consumes the field. ProtoWriter.AppendExtensionData can later re-emit them, so
            // unknown fields survive a read-then-write round trip.
            reader.AppendExtensionData(obj);
        }
        // An empty message produces no headers at all, so this step guarantees a non-null,
        // default-initialized result in that case too.
        if (obj == null)
        {
            obj = new TMsg_ClientLogsSave();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the 32 fields of a TMsg_DeviceInfo in order, from 1 to 32. Numeric and boolean fields
    /// are written even when zero or false, while string fields are left out when null. instance
    /// must be non-null, because GetType is called on it first.
    /// </summary>
    private static void Write(TMsg_DeviceInfo instance, ProtoWriter writer)
    {
        int platform;
        string deviceModel;
        string deviceName;
        int deviceType;
        string deviceUniqueIdentifier;
        int systemMemorySize;
        string processorType;
        int processorCount;
        int processorFrequency;
        bool supportsVibration;
        bool supportsAccelerometer;
        bool supportsGyroscope;
        bool supportsLocationService;
        int graphicsDeviceID;
        string graphicsDeviceName;
        int graphicsDeviceType;
        string graphicsDeviceVendor;
        int graphicsDeviceVendorID;
        string graphicsDeviceVersion;
        int graphicsMemorySize;
        bool graphicsMultiThreaded;
        int graphicsShaderLevel;
        int maxTextureSize;
        int supportedRenderTargetCount;
        bool supportsImageEffects;
        string operatingSystem;
        int client_version_major;
        int client_version_minor;
        int client_version_build;
        int display_width;
        int display_height;
        float display_dpi;
        // Only exactly TMsg_DeviceInfo is accepted. A derived instance makes
        // ThrowUnexpectedSubtype raise an exception before any byte is written.
        if (instance.GetType() != typeof(TMsg_DeviceInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_DeviceInfo), instance.GetType());
        }
        platform = instance.platform;
        // SignedVariant uses zigzag encoding, which maps -1 to 1, 1 to 2 and -2 to 3, so small
        // negative values stay one byte. The reader must hint the same wire type for this field or
        // the value decodes differently.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(platform, writer);
        // The assignment inside the condition reads the property once. A null string writes no
        // field at all, so the reader sees it as absent and leaves its target untouched. An empty
        // string is still written, as a zero-length field.
        if ((deviceModel = instance.deviceModel) != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(deviceModel, writer);
        }
        if ((deviceName = instance.deviceName) != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(deviceName, writer);
        }
        deviceType = instance.deviceType;
        ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(deviceType, writer);
        if ((deviceUniqueIdentifier = instance.deviceUniqueIdentifier) != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(deviceUniqueIdentifier, writer);
        }
        systemMemorySize = instance.systemMemorySize;
        // Plain Variant writes the two's-complement varint, so a negative value here takes ten
        // bytes. Unlike fields 1, 4, 8 and 16, the reader gives no zigzag hint for this field.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(systemMemorySize, writer);
        if ((processorType = instance.processorType) != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(processorType, writer);
        }
        processorCount = instance.processorCount;
        ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(processorCount, writer);
        processorFrequency = instance.processorFrequency;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(processorFrequency, writer);
        supportsVibration = instance.supportsVibration;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        // Booleans go out as a one-byte varint, 1 for true and 0 for false, and are written even
        // when false.
        ProtoWriter.WriteBoolean(supportsVibration, writer);
        supportsAccelerometer = instance.supportsAccelerometer;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(supportsAccelerometer, writer);
        supportsGyroscope = instance.supportsGyroscope;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(supportsGyroscope, writer);
        supportsLocationService = instance.supportsLocationService;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(supportsLocationService, writer);
        graphicsDeviceID = instance.graphicsDeviceID;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(graphicsDeviceID, writer);
        if ((graphicsDeviceName = instance.graphicsDeviceName) != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(graphicsDeviceName, writer);
        }
        graphicsDeviceType = instance.graphicsDeviceType;
        // 0x10 is field 16. The method mixes hex and decimal literals, but together they are the
        // consecutive field numbers 16 through 32.
        ProtoWriter.WriteFieldHeader(0x10, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(graphicsDeviceType, writer);
        if ((graphicsDeviceVendor = instance.graphicsDeviceVendor) != null)
        {
            ProtoWriter.WriteFieldHeader(0x11, WireType.String, writer);
            ProtoWriter.WriteString(graphicsDeviceVendor, writer);
        }
        graphicsDeviceVendorID = instance.graphicsDeviceVendorID;
        ProtoWriter.WriteFieldHeader(0x12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(graphicsDeviceVendorID, writer);
        if ((graphicsDeviceVersion = instance.graphicsDeviceVersion) != null)
        {
            ProtoWriter.WriteFieldHeader(0x13, WireType.String, writer);
            ProtoWriter.WriteString(graphicsDeviceVersion, writer);
        }
        graphicsMemorySize = instance.graphicsMemorySize;
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
        ProtoWriter.WriteInt32(graphicsMemorySize, writer);
        graphicsMultiThreaded = instance.graphicsMultiThreaded;
        ProtoWriter.WriteFieldHeader(0x15, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(graphicsMultiThreaded, writer);
        graphicsShaderLevel = instance.graphicsShaderLevel;
        ProtoWriter.WriteFieldHeader(0x16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(graphicsShaderLevel, writer);
        maxTextureSize = instance.maxTextureSize;
        ProtoWriter.WriteFieldHeader(0x17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxTextureSize, writer);
        supportedRenderTargetCount = instance.supportedRenderTargetCount;
        ProtoWriter.WriteFieldHeader(0x18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(supportedRenderTargetCount, writer);
        supportsImageEffects = instance.supportsImageEffects;
        ProtoWriter.WriteFieldHeader(0x19, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(supportsImageEffects, writer);
        if ((operatingSystem = instance.operatingSystem) != null)
        {
            ProtoWriter.WriteFieldHeader(0x1a, WireType.String, writer);
            ProtoWriter.WriteString(operatingSystem, writer);
        }
        client_version_major = instance.client_version_major;
        ProtoWriter.WriteFieldHeader(0x1b, WireType.Variant, writer);
        ProtoWriter.WriteInt32(client_version_major, writer);
        client_version_minor = instance.client_version_minor;
        ProtoWriter.WriteFieldHeader(0x1c, WireType.Variant, writer);
        ProtoWriter.WriteInt32(client_version_minor, writer);
        client_version_build = instance.client_version_build;
        ProtoWriter.WriteFieldHeader(0x1d, WireType.Variant, writer);
        ProtoWriter.WriteInt32(client_version_build, writer);
        display_width = instance.display_width;
        ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
        ProtoWriter.WriteInt32(display_width, writer);
        display_height = instance.display_height;
        ProtoWriter.WriteFieldHeader(0x1f, WireType.Variant, writer);
        ProtoWriter.WriteInt32(display_height, writer);
        display_dpi = instance.display_dpi;
        // Fixed32 stores the float as four little-endian bytes, so the reader's ReadSingle sees
        // fixed-width data rather than a varint.
        ProtoWriter.WriteFieldHeader(0x20, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(display_dpi, writer);
        // Appended after all known fields, so unknown fields captured by Read are written back
        // unchanged.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Uses the same lazy-create, merge-into-obj loop as the other Read overloads, covering fields
    /// 1 to 32. A field that occurs twice overwrites the earlier value, and fields absent from the
    /// stream keep whatever obj already held.
    /// </summary>
    private static TMsg_DeviceInfo Read(TMsg_DeviceInfo obj, ProtoReader reader)
    {
        // number and str are scratch values reused across cases; nothing in them carries from one
        // field to the next.
        int number;
        string str;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info, reader);
                        obj = info;
                    }
                    // Hint switches the pending varint to zigzag decoding to match the
                    // SignedVariant writer. Without it, a stored 3 would come back as 3 instead of
                    // -2.
                    reader.Hint(WireType.SignedVariant);
                    number = reader.ReadInt32();
                    obj.platform = number;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info2 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info2, reader);
                        obj = info2;
                    }
                    // A null result leaves the existing deviceModel in place, so merging never
                    // clears a string property.
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.deviceModel = str;
                    }
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info3 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info3, reader);
                        obj = info3;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.deviceName = str;
                    }
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info4 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info4, reader);
                        obj = info4;
                    }
                    reader.Hint(WireType.SignedVariant);
                    number = reader.ReadInt32();
                    obj.deviceType = number;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info5 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info5, reader);
                        obj = info5;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.deviceUniqueIdentifier = str;
                    }
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info6 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info6, reader);
                        obj = info6;
                    }
                    // No hint here, because the writer used plain Variant for field 6.
                    number = reader.ReadInt32();
                    obj.systemMemorySize = number;
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info7 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info7, reader);
                        obj = info7;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.processorType = str;
                    }
                    continue;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info8 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info8, reader);
                        obj = info8;
                    }
                    reader.Hint(WireType.SignedVariant);
                    number = reader.ReadInt32();
                    obj.processorCount = number;
                    continue;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info9 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info9, reader);
                        obj = info9;
                    }
                    number = reader.ReadInt32();
                    obj.processorFrequency = number;
                    continue;
                }
                case 10:
                {
                    bool flag;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info10 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info10, reader);
                        obj = info10;
                    }
                    // Reads the one-byte varint that the writer emits for field 10.
                    flag = reader.ReadBoolean();
                    obj.supportsVibration = flag;
                    continue;
                }
                case 11:
                {
                    bool flag2;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info11 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info11, reader);
                        obj = info11;
                    }
                    flag2 = reader.ReadBoolean();
                    obj.supportsAccelerometer = flag2;
                    continue;
                }
                case 12:
                {
                    bool flag3;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info12 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info12, reader);
                        obj = info12;
                    }
                    flag3 = reader.ReadBoolean();
                    obj.supportsGyroscope = flag3;
                    continue;
                }
                case 13:
                {
                    bool flag4;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info13 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info13, reader);
                        obj = info13;
                    }
                    flag4 = reader.ReadBoolean();
                    obj.supportsLocationService = flag4;
                    continue;
                }
                case 14:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info14 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info14, reader);
                        obj = info14;
                    }
                    number = reader.ReadInt32();
                    obj.graphicsDeviceID = number;
                    continue;
                }
                case 15:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info15 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info15, reader);
                        obj = info15;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.graphicsDeviceName = str;
                    }
                    continue;
                }
                // Field 16 is signed like fields 1, 4 and 8, so the zigzag hint is repeated here.
                case 0x10:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info16 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info16, reader);
                        obj = info16;
                    }
                    reader.Hint(WireType.SignedVariant);
                    number = reader.ReadInt32();
                    obj.graphicsDeviceType = number;
                    continue;
                }
                case 0x11:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info17 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info17, reader);
                        obj = info17;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.graphicsDeviceVendor = str;
                    }
                    continue;
                }
                case 0x12:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info18 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info18, reader);
                        obj = info18;
                    }
                    number = reader.ReadInt32();
                    obj.graphicsDeviceVendorID = number;
                    continue;
                }
                case 0x13:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info19 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info19, reader);
                        obj = info19;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.graphicsDeviceVersion = str;
                    }
                    continue;
                }
                case 20:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info20 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info20, reader);
                        obj = info20;
                    }
                    number = reader.ReadInt32();
                    obj.graphicsMemorySize = number;
                    continue;
                }
                case 0x15:
                {
                    bool flag5;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info21 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info21, reader);
                        obj = info21;
                    }
                    flag5 = reader.ReadBoolean();
                    obj.graphicsMultiThreaded = flag5;
                    continue;
                }
                case 0x16:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info22 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info22, reader);
                        obj = info22;
                    }
                    number = reader.ReadInt32();
                    obj.graphicsShaderLevel = number;
                    continue;
                }
                case 0x17:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info23 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info23, reader);
                        obj = info23;
                    }
                    number = reader.ReadInt32();
                    obj.maxTextureSize = number;
                    continue;
                }
                case 0x18:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info24 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info24, reader);
                        obj = info24;
                    }
                    number = reader.ReadInt32();
                    obj.supportedRenderTargetCount = number;
                    continue;
                }
                case 0x19:
                {
                    bool flag6;
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info25 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info25, reader);
                        obj = info25;
                    }
                    flag6 = reader.ReadBoolean();
                    obj.supportsImageEffects = flag6;
                    continue;
                }
                case 0x1a:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info26 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info26, reader);
                        obj = info26;
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.operatingSystem = str;
                    }
                    continue;
                }
                case 0x1b:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info27 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info27, reader);
                        obj = info27;
                    }
                    number = reader.ReadInt32();
                    obj.client_version_major = number;
                    continue;
                }
                case 0x1c:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info28 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info28, reader);
                        obj = info28;
                    }
                    number = reader.ReadInt32();
                    obj.client_version_minor = number;
                    continue;
                }
                case 0x1d:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info29 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info29, reader);
                        obj = info29;
                    }
                    number = reader.ReadInt32();
                    obj.client_version_build = number;
                    continue;
                }
                case 30:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info30 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info30, reader);
                        obj = info30;
                    }
                    number = reader.ReadInt32();
                    obj.display_width = number;
                    continue;
                }
                case 0x1f:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info31 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info31, reader);
                        obj = info31;
                    }
                    number = reader.ReadInt32();
                    obj.display_height = number;
                    continue;
                }
                case 0x20:
                {
                    if (obj == null)
                    {
                        TMsg_DeviceInfo info32 = new TMsg_DeviceInfo();
                        ProtoReader.NoteObject(info32, reader);
                        obj = info32;
                    }
                    // Field 32 is a Fixed32 float, read as four raw bytes with no varint decoding.
                    float num2 = reader.ReadSingle();
                    obj.display_dpi = num2;
                    continue;
                }
            }
            // Any field number above 32, or one skipped by the cases, falls through the switch to
            // here.
            if (obj == null)
            {
                TMsg_DeviceInfo info33 = new TMsg_DeviceInfo();
                ProtoReader.NoteObject(info33, reader);
                obj = info33;
            }
            reader.AppendExtensionData(obj);
        }
        // Guarantees a non-null result even for an empty message.
        if (obj == null)
        {
            TMsg_DeviceInfo info85 = new TMsg_DeviceInfo();
            ProtoReader.NoteObject(info85, reader);
            obj = info85;
        }
        return obj;
    }

    /// <summary>
    /// Field 1 is written whenever id is non-null, while fields 2 to 4 also need their matching
    /// Specified flag. rabbits_total is a double and has no null state, so its flag alone decides.
    /// A value that is set while its flag stays false is omitted without any error.
    /// </summary>
    private static void Write(TMsg_FriendInfo instance, ProtoWriter writer)
    {
        string id;
        string nickname;
        string avatar_url;
        double rabbits_total;
        if (instance.GetType() != typeof(TMsg_FriendInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_FriendInfo), instance.GetType());
        }
        if ((id = instance.id) != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        // Both conditions must hold, and && short-circuits, so nickname is not read into the local
        // when the flag is false.
        if (instance.nicknameSpecified && ((nickname = instance.nickname) != null))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nickname, writer);
        }
        if (instance.avatar_urlSpecified && ((avatar_url = instance.avatar_url) != null))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(avatar_url, writer);
        }
        // Only the flag is checked, so 0.0 is still written when the flag is set.
        if (instance.rabbits_totalSpecified)
        {
            rabbits_total = instance.rabbits_total;
            // Fixed64 writes the double as eight little-endian bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(rabbits_total, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Each optional field sets its Specified flag when it appears, so a decoded message that is
    /// written back keeps the same fields present. id has no flag and is always taken when it
    /// arrives.
    /// </summary>
    private static TMsg_FriendInfo Read(TMsg_FriendInfo obj, ProtoReader reader)
    {
        string str;
        double num;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new TMsg_FriendInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.id = str;
                    }
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new TMsg_FriendInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.nickname = str;
                    }
                    // The flag is set even when ReadString yields null, so after a read it means
                    // the field occurred on the wire, not that nickname is non-null.
                    obj.nicknameSpecified = true;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new TMsg_FriendInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.avatar_url = str;
                    }
                    obj.avatar_urlSpecified = true;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new TMsg_FriendInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // The value is stored first and then rabbits_totalSpecified is set, so both
                    // change together.
                    num = reader.ReadDouble();
                    obj.rabbits_total = num;
                    obj.rabbits_totalSpecified = true;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new TMsg_FriendInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new TMsg_FriendInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Each friend is written as its own field-1 entry, which is the repeated, unpacked form. A
    /// null list writes nothing, and an empty list writes nothing either, because the loop has no
    /// iterations.
    /// </summary>
    private static void Write(TMsg_FriendsInfoList instance, ProtoWriter writer)
    {
        List<TMsg_FriendInfo> items;
        if (instance.GetType() != typeof(TMsg_FriendsInfoList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_FriendsInfoList), instance.GetType());
        }
        if ((items = instance.items) != null)
        {
            foreach (TMsg_FriendInfo item in items)
            {
                // WireType.String marks a length-delimited field. StartSubItem reserves room for
                // the length, and EndSubItem fills it in once the nested bytes are known, so the
                // pair must wrap exactly one Write.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                // Must come after the nested Write, so that the filled-in length covers every byte
                // that Write produced.
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Uses if/else instead of a switch because field 1 is the only known field; every other field
    /// goes to extension data.
    /// </summary>
    private static TMsg_FriendsInfoList Read(TMsg_FriendsInfoList obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (obj == null)
                {
                    obj = new TMsg_FriendsInfoList();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The unknown field is consumed here, so the next ReadFieldHeader starts at the
                // following header.
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new TMsg_FriendsInfoList();
                    ProtoReader.NoteObject(obj, reader);
                }
                List<TMsg_FriendInfo> items = obj.items;
                if (items == null)
                {
                    items = new List<TMsg_FriendInfo>();
                }
                // Captures field 1 so that consecutive friend entries are read in one pass. A
                // later, non-consecutive field-1 entry enters this branch again and continues
                // reading friends.
                int field = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each friend starts from null, so the TMsg_FriendInfo overload above creates
                    // a fresh instance for it.
                    TMsg_FriendInfo item = Read((TMsg_FriendInfo)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                }
                while (reader.TryReadFieldHeader(field));
            }
        }
        if (obj == null)
        {
            obj = new TMsg_FriendsInfoList();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Follows the same repeated-submessage pattern as the friends list. It writes one
    /// length-delimited field-1 entry per record, nothing for a null list, and then the extension
    /// data.
    /// </summary>
    private static void Write(TMsg_GuiLang instance, ProtoWriter writer)
    {
        List<TMsg_GuiLang.Msg_GuiLangRecord> list_Msg_GuiLangRecord;
        if (instance.GetType() != typeof(TMsg_GuiLang))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TMsg_GuiLang), instance.GetType());
        }
        list_Msg_GuiLangRecord = instance.list_Msg_GuiLangRecord;
        if (list_Msg_GuiLangRecord != null)
        {
            foreach (TMsg_GuiLang.Msg_GuiLangRecord record in list_Msg_GuiLangRecord)
            {
                // The nested Write overload is chosen by the static type
                // TMsg_GuiLang.Msg_GuiLangRecord. Its output is framed by the same
                // StartSubItem/EndSubItem length prefix as the friends list writer.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(record, writer);
                Write(record, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
