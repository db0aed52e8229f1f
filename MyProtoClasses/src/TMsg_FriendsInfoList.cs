/*
 * A protobuf-net message whose field 1 carries a repeated list of TMsg_FriendInfo entries, keeping
 * any unrecognised fields for round-tripping.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace MyProtoClasses {
  [Serializable, ProtoContract(Name=@"TMsg_FriendsInfoList")]
  public class TMsg_FriendsInfoList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Created up front and never reassigned, so items is never null.
    /// </summary>
    private readonly List<TMsg_FriendInfo> _items = new List<TMsg_FriendInfo>();
    [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
    public List<TMsg_FriendInfo> items
    {
      get { return _items; }
    }

    #region IExtensible Members
    /// <summary>
    /// Unknown fields are stored lazily in extensionObject.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
