#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// Room messages besides create, join, auto join and leave request.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class NamedAutoJoinRoomReq : pb::IMessage<NamedAutoJoinRoomReq> {
    /// <summary>
    /// One parser is shared by the whole class. Its factory gives ParseFrom a new empty
    /// NamedAutoJoinRoomReq, which MergeFrom(CodedInputStream) then fills, so each parse starts
    /// from an empty instance.
    /// </summary>
    private static readonly pb::MessageParser<NamedAutoJoinRoomReq> _parser = new pb::MessageParser<NamedAutoJoinRoomReq>(() => new NamedAutoJoinRoomReq());
    public static pb::MessageParser<NamedAutoJoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Takes the descriptor at position 20 of the Base reflection descriptor's message list, so
      // it is right only while that list keeps this message at that index.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[20]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NamedAutoJoinRoomReq() {
    }

    /// <summary>
    /// Backs Clone. The strings can be shared because .NET strings are immutable, while the payload
    /// list is cloned. A readonly field may be reassigned inside a constructor, which is how the
    /// initializer's empty list gets replaced here.
    /// </summary>
    public NamedAutoJoinRoomReq(NamedAutoJoinRoomReq other) : this() {
      name_ = other.name_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public NamedAutoJoinRoomReq Clone() {
      return new NamedAutoJoinRoomReq(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, protobuf's default, and the setter rejects null, so the Length
    /// checks below need no null test.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and returns the value otherwise.
        // MergeFrom also goes through this setter, so the rule holds for parsed and merged values
        // too.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits, combined with wire type 2 (length-delimited): 2
    /// &lt;&lt; 3 | 2 = 18. The codec writes this tag and a length before each Payload.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    /// <summary>
    /// The field is readonly and Payload has no setter, so callers change the entries through the
    /// list itself; only the copy constructor swaps the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 3;
    private string gameId_ = "";
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// An object of any other type becomes null through the as cast, so it compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as NamedAutoJoinRoomReq);
    }

    public bool Equals(NamedAutoJoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      // RepeatedField equality checks the count and then each entry in order, so the same payloads
      // in a different order compare unequal.
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in each non-empty string and the payload list's hash. Equals
      // compares the same three fields, so equal messages get equal hashes.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// An empty Name or GameId writes nothing at all, and an empty payload list writes no bytes, so
    /// a default message serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        // Tag 10 is field 1 with wire type 2: 1 << 3 | 2.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      // Each Payload goes out as its own tag-18 record, one after another.
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // The 1 is the one-byte tag, which is enough for field numbers up to 15. ComputeStringSize
        // adds the length prefix and the UTF-8 bytes, so a Name of "abc" counts 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one. A null source changes nothing, a non-empty string
    /// overwrites the current one, and an empty string leaves the current value as it is.
    /// </summary>
    public void MergeFrom(NamedAutoJoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // Payloads are appended, not replaced. Merging a source with two entries into a message with
      // one leaves three, and merging the same source twice adds its entries twice.
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each nonzero tag selects
      // one field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag this class does not know is skipped. The class keeps no store for unknown
            // fields, so that field is dropped and is not written back out.
            input.SkipLastField();
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            // Each tag-18 record adds one Payload, so repeated records build up in arrival order.
            // A repeated tag 10 or 26, by contrast, overwrites the earlier string, so the last one
            // wins.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 26: {
            GameId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response to the named auto-join request. It carries a result code, how the auto-join turned
  /// out, the room id and payloads, as fields 1 to 4 in that order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class NamedAutoJoinRoomRes : pb::IMessage<NamedAutoJoinRoomRes> {
    private static readonly pb::MessageParser<NamedAutoJoinRoomRes> _parser = new pb::MessageParser<NamedAutoJoinRoomRes>(() => new NamedAutoJoinRoomRes());
    public static pb::MessageParser<NamedAutoJoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 21 in the Base reflection descriptor's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[21]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NamedAutoJoinRoomRes() {
    }

    public NamedAutoJoinRoomRes(NamedAutoJoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      resultType_ = other.resultType_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public NamedAutoJoinRoomRes Clone() {
      return new NamedAutoJoinRoomRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// Enum fields start at 0, their default. While they hold 0 they are left out of WriteTo,
    /// CalculateSize, the hash and merges, just as empty strings are.
    /// </summary>
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "resultType" field.</summary>
    public const int ResultTypeFieldNumber = 2;
    private global::Base.AutoJoinResultType resultType_ = 0;
    public global::Base.AutoJoinResultType ResultType {
      get { return resultType_; }
      set {
        resultType_ = value;
      }
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int RoomIdFieldNumber = 3;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2: 4 &lt;&lt; 3 | 2 = 34.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as NamedAutoJoinRoomRes);
    }

    public bool Equals(NamedAutoJoinRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (ResultType != other.ResultType) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // The enum's hash is XORed in only when the value is nonzero, the same rule WriteTo uses for
      // enum fields.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (ResultType != 0) hash ^= ResultType.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0. The enum is written as its
        // integer value.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ResultType != 0) {
        // Tag 16 is field 2 as a varint: 2 << 3 = 16.
        output.WriteRawTag(16);
        output.WriteEnum((int) ResultType);
      }
      if (RoomId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        // ComputeEnumSize counts the varint bytes of the integer value. A value from 1 to 127
        // takes one byte, so with its tag that enum field adds 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ResultType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultType);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(NamedAutoJoinRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.ResultType != 0) {
        ResultType = other.ResultType;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // As in the request, merged payloads are appended after the existing ones.
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The read integer is cast straight into the backing field, bypassing the setter. A
            // number with no named enum member is kept as that number.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 16: {
            resultType_ = (global::Base.AutoJoinResultType) input.ReadEnum();
            break;
          }
          case 26: {
            RoomId = input.ReadString();
            break;
          }
          case 34: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Leave-room response carrying a result code, the room id and payloads, as fields 1 to 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LeaveRoomRes : pb::IMessage<LeaveRoomRes> {
    private static readonly pb::MessageParser<LeaveRoomRes> _parser = new pb::MessageParser<LeaveRoomRes>(() => new LeaveRoomRes());
    public static pb::MessageParser<LeaveRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 23 in the Base reflection descriptor's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LeaveRoomRes() {
    }

    public LeaveRoomRes(LeaveRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public LeaveRoomRes Clone() {
      return new LeaveRoomRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int RoomIdFieldNumber = 2;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    /// <summary>
    /// Here the payload is field 3, so its tag is 3 &lt;&lt; 3 | 2 = 26. The same Payload type gets
    /// a different tag in each class.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as LeaveRoomRes);
    }

    public bool Equals(LeaveRoomRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        // In this class tag 18 is the room id string (field 2), not a payload as in the request
        // above, because tags are only meaningful within one class.
        output.WriteRawTag(18);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(LeaveRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            RoomId = input.ReadString();
            break;
          }
          case 26: {
            // Tag 26 appends one Payload per record here.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Notice carrying a room id and payloads, as fields 1 and 2; unlike the responses it has no
  /// result code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ForceLeaveRoomRecv : pb::IMessage<ForceLeaveRoomRecv> {
    private static readonly pb::MessageParser<ForceLeaveRoomRecv> _parser = new pb::MessageParser<ForceLeaveRoomRecv>(() => new ForceLeaveRoomRecv());
    public static pb::MessageParser<ForceLeaveRoomRecv> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 24 in the Base reflection descriptor's message list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[24]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ForceLeaveRoomRecv() {
    }

    public ForceLeaveRoomRecv(ForceLeaveRoomRecv other) : this() {
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public ForceLeaveRoomRecv Clone() {
      return new ForceLeaveRoomRecv(this);
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as ForceLeaveRoomRecv);
    }

    public bool Equals(ForceLeaveRoomRecv other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        // Tag 10 is field 1, length-delimited, and is written only when RoomId is non-empty.
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(ForceLeaveRoomRecv other) {
      if (other == null) {
        return;
      }
      // An empty RoomId in the source keeps this message's current room id.
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            RoomId = input.ReadString();
            break;
          }
          case 18: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
