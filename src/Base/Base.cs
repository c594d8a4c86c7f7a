/*
 * Defines four protobuf message classes for authentication and automatic room joining, each
 * holding scalar fields plus a repeated list of Payload messages. WriteTo encodes a message,
 * CalculateSize predicts its byte count, and MergeFrom(CodedInputStream), reached through the
 * static Parser, decodes one. MergeFrom(other) copies another instance field by field. Fields
 * holding their default value ("", 0 or false) are skipped when writing, sizing, hashing and
 * merging, so on the wire a default field and an absent one look the same. CalculateSize must
 * count exactly the bytes WriteTo emits, including one tag byte per written field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages

namespace Base {
  /// <summary>
  /// Holds four string fields and a repeated Payload list; each string starts as "" and its setter
  /// rejects null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AuthenticationReq : pb::IMessage<AuthenticationReq> {
    /// <summary>
    /// The factory builds an empty instance that MergeFrom(CodedInputStream) then fills; every
    /// caller of Parser shares this one parser.
    /// </summary>
    private static readonly pb::MessageParser<AuthenticationReq> _parser = new pb::MessageParser<AuthenticationReq>(() => new AuthenticationReq());
    public static pb::MessageParser<AuthenticationReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 7 is this message's position in the file descriptor's MessageTypes list, so
      // reordering messages there would return another message's metadata.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AuthenticationReq() {
    }

    /// <summary>
    /// Strings are immutable, so copying references is enough, but the payload list is cloned
    /// rather than shared so that adding or removing items on the copy leaves the source list as it
    /// was.
    /// </summary>
    public AuthenticationReq(AuthenticationReq other) : this() {
      accountId_ = other.accountId_;
      password_ = other.password_;
      cid_ = other.cid_;
      deviceId_ = other.deviceId_;
      payload_ = other.payload_.Clone();
    }

    public AuthenticationReq Clone() {
      return new AuthenticationReq(this);
    }

    /// <summary>Field number for the "accountId" field.</summary>
    public const int AccountIdFieldNumber = 1;
    private string accountId_ = "";
    public string AccountId {
      get { return accountId_; }
      set {
        // CheckNotNull throws on null, which keeps the invariant that the field is never null; the
        // Length checks in the methods below rely on it.
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "password" field.</summary>
    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cid" field.</summary>
    public const int CidFieldNumber = 3;
    private string cid_ = "";
    public string Cid {
      get { return cid_; }
      set {
        cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "deviceId" field.</summary>
    public const int DeviceIdFieldNumber = 4;
    private string deviceId_ = "";
    public string DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 shifted left three bits (40) plus wire type 2, the length-delimited type,
    /// which is the same value MergeFrom matches to read payload entries.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(42, global::Base.Payload.Parser);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers change it in place but
    /// cannot replace it or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as AuthenticationReq);
    }

    public bool Equals(AuthenticationReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# string != compares by value (ordinal), not by reference.
      if (AccountId != other.AccountId) return false;
      if (Password != other.Password) return false;
      if (Cid != other.Cid) return false;
      if (DeviceId != other.DeviceId) return false;
      // RepeatedField equality compares the element count and then each element in order, so the
      // same payloads in a different order are not equal.
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      // Each default field is skipped and leaves the hash unchanged, so an empty field and a
      // missing one hash alike. Because the values are combined with XOR, two fields holding the
      // same string cancel each other out.
      int hash = 1;
      if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (Cid.Length != 0) hash ^= Cid.GetHashCode();
      if (DeviceId.Length != 0) hash ^= DeviceId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      // Produces a JSON rendering for debugging; this is not the binary wire format that WriteTo
      // produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in field-number order, each behind a one-byte tag of (number &lt;&lt; 3)
    /// | 2: 10, 18, 26 and 34. A string that is empty is left out entirely.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccountId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AccountId);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (Cid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Cid);
      }
      if (DeviceId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DeviceId);
      }
      // Each payload is written as its own tag-42 length-delimited record; an empty list writes
      // nothing.
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (AccountId.Length != 0) {
        // The 1 is the tag byte, and ComputeStringSize adds the length varint and the UTF-8 bytes;
        // for AccountId "abc" that gives 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (Cid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
      }
      if (DeviceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// A default value in other never overwrites a value here, so a merge cannot clear a field back
    /// to "". Payloads are appended, so merging the same message twice duplicates them.
    /// </summary>
    public void MergeFrom(AuthenticationReq other) {
      if (other == null) {
        return;
      }
      if (other.AccountId.Length != 0) {
        AccountId = other.AccountId;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.Cid.Length != 0) {
        Cid = other.Cid;
      }
      if (other.DeviceId.Length != 0) {
        DeviceId = other.DeviceId;
      }
      payload_.Add(other.payload_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised tags are skipped and discarded, and so is a known field number arriving
          // with an unexpected wire type (for example field 1 as tag 8).
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A later occurrence of the same tag overwrites the earlier value, so the last one
            // wins.
            AccountId = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 26: {
            Cid = input.ReadString();
            break;
          }
          case 34: {
            DeviceId = input.ReadString();
            break;
          }
          case 42: {
            // Reads one length-delimited Payload and appends it; repeated tag-42 records build up
            // in the order they arrive.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds a ResultCode enum, an account id string and a repeated Payload list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AuthenticationRes : pb::IMessage<AuthenticationRes> {
    private static readonly pb::MessageParser<AuthenticationRes> _parser = new pb::MessageParser<AuthenticationRes>(() => new AuthenticationRes());
    public static pb::MessageParser<AuthenticationRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 8 sits directly after AuthenticationReq's index 7 in the same descriptor list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AuthenticationRes() {
    }

    public AuthenticationRes(AuthenticationRes other) : this() {
      resultCode_ = other.resultCode_;
      accountId_ = other.accountId_;
      payload_ = other.payload_.Clone();
    }

    public AuthenticationRes Clone() {
      return new AuthenticationRes(this);
    }

    /// <summary>Field number for the "resultCode" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// The enum starts at 0, the value every method below treats as unset.
    /// </summary>
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        // An enum is a value type, so no null check is needed, and any int cast to ResultCode is
        // accepted here, including values with no named member.
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "accountId" field.</summary>
    public const int AccountIdFieldNumber = 2;
    private string accountId_ = "";
    public string AccountId {
      get { return accountId_; }
      set {
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as AuthenticationRes);
    }

    public bool Equals(AuthenticationRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (AccountId != other.AccountId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A ResultCode of 0 adds nothing to the hash, matching how WriteTo omits it.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        // Tag 8 is (1 << 3) | 0: field 1 with wire type 0, the varint type.
        output.WriteRawTag(8);
        // The enum is written as its int value in varint form; a negative value takes ten bytes.
        output.WriteEnum((int) ResultCode);
      }
      if (AccountId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AccountId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        // ComputeEnumSize returns the varint length: value 3 takes 1 byte for a total of 2, and
        // value 200 takes 2 bytes for a total of 3.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (AccountId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(AuthenticationRes other) {
      if (other == null) {
        return;
      }
      // A merge cannot reset the code to 0, because a 0 in other is treated as absent.
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.AccountId.Length != 0) {
        AccountId = other.AccountId;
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
            // The decoded value goes straight into the backing field; the cast keeps numbers
            // outside the declared enum members as raw values instead of rejecting them.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            AccountId = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds a room id, a create flag, a repeated Payload list (field 3) and a game id (field 4),
  /// which follows the repeated field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AutoJoinRoomReq : pb::IMessage<AutoJoinRoomReq> {
    private static readonly pb::MessageParser<AutoJoinRoomReq> _parser = new pb::MessageParser<AutoJoinRoomReq>(() => new AutoJoinRoomReq());
    public static pb::MessageParser<AutoJoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 18 is this message's position in the shared descriptor list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[18]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AutoJoinRoomReq() {
    }

    /// <summary>
    /// The payload list is cloned, so the copy and the source can change their lists independently.
    /// </summary>
    public AutoJoinRoomReq(AutoJoinRoomReq other) : this() {
      roomId_ = other.roomId_;
      create_ = other.create_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public AutoJoinRoomReq Clone() {
      return new AutoJoinRoomReq(this);
    }

    /// <summary>Field number for the "roomId" field.</summary>
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "create" field.</summary>
    public const int CreateFieldNumber = 2;
    /// <summary>
    /// The bool defaults to false, which counts as unset for writing, hashing and merging.
    /// </summary>
    private bool create_;
    public bool Create {
      get { return create_; }
      set {
        create_ = value;
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>Field number for the "gameId" field.</summary>
    public const int GameIdFieldNumber = 4;
    private string gameId_ = "";
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as AutoJoinRoomReq);
    }

    public bool Equals(AutoJoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if (Create != other.Create) return false;
      // The comparisons follow field-number order: payload (field 3) is checked before GameId
      // (field 4).
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      // Only a true value changes the hash.
      if (Create != false) hash ^= Create.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      // Tag 16 is (2 << 3) | 0; the bool is written as a one-byte varint 1.
      if (Create != false) {
        output.WriteRawTag(16);
        output.WriteBool(Create);
      }
      // Payloads go between fields 2 and 4 to keep field-number order; GameId then uses tag 34, (4
      // << 3) | 2.
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      if (Create != false) {
        // A true bool always costs two bytes, one for the tag and one for the value, so no size
        // helper is needed.
        size += 1 + 1;
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    public void MergeFrom(AutoJoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // A merge can set Create to true but never back to false.
      if (other.Create != false) {
        Create = other.Create;
      }
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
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
          case 16: {
            // Decoding goes through the setter; a repeated tag 16 overwrites the earlier value.
            Create = input.ReadBool();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 34: {
            GameId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds a ResultCode, an AutoJoinResultType, a room id and a repeated Payload list (field 4).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AutoJoinRoomRes : pb::IMessage<AutoJoinRoomRes> {
    private static readonly pb::MessageParser<AutoJoinRoomRes> _parser = new pb::MessageParser<AutoJoinRoomRes>(() => new AutoJoinRoomRes());
    public static pb::MessageParser<AutoJoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 19 directly follows AutoJoinRoomReq's 18 in the descriptor list.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[19]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AutoJoinRoomRes() {
    }

    public AutoJoinRoomRes(AutoJoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      resultType_ = other.resultType_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    public AutoJoinRoomRes Clone() {
      return new AutoJoinRoomRes(this);
    }

    /// <summary>Field number for the "resultCode" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "resultType" field.</summary>
    public const int ResultTypeFieldNumber = 2;
    /// <summary>
    /// This second enum field also defaults to 0, which is treated as unset.
    /// </summary>
    private global::Base.AutoJoinResultType resultType_ = 0;
    public global::Base.AutoJoinResultType ResultType {
      get { return resultType_; }
      set {
        resultType_ = value;
      }
    }

    /// <summary>Field number for the "roomId" field.</summary>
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
    /// Tag 34 is (4 &lt;&lt; 3) | 2, matching case 34 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as AutoJoinRoomRes);
    }

    public bool Equals(AutoJoinRoomRes other) {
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
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      // As with ResultCode, a ResultType of 0 leaves the hash unchanged.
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
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ResultType != 0) {
        // Tag 16 marks field 2 as a varint, the same encoding used for ResultCode in field 1.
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
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ResultType != 0) {
        // A ResultType of 1 takes 1 + 1 = 2 bytes; larger values grow by one byte per seven bits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultType);
      }
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Each non-default field of other replaces the one here, and its payloads are appended after
    /// the existing ones.
    /// </summary>
    public void MergeFrom(AutoJoinRoomRes other) {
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
          case 16: {
            // As with resultCode_, the raw int is cast and stored directly, so values without a
            // named AutoJoinResultType member are kept.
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

  #endregion

}
