/*
 * Defines the login messages of the Base namespace as protobuf message classes: a login request
 * naming an id, a channel and a node with payloads, its response that can also report a relogin
 * with room-rejoin data, a logout request and response keyed by id, and a forced-logout
 * notification with a connection-close flag. They follow the same pattern as the channel messages.
 * Fields left at their defaults are skipped by WriteTo and CalculateSize. MergeFrom from another
 * instance overwrites non-default scalars and appends payload lists. MergeFrom from a stream
 * dispatches on wire tags and skips unknown ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// User login and logout, and the server's forced logout.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LoginReq : pb::IMessage<LoginReq> {
    /// <summary>
    /// Built once with a factory that yields an empty LoginReq; Parser.ParseFrom then fills that
    /// instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<LoginReq> _parser = new pb::MessageParser<LoginReq>(() => new LoginReq());
    public static pb::MessageParser<LoginReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 9 in BaseReflection's MessageTypes list. LoginRes, LogoutReq, LogoutRes and
      // ForceLogoutNoti follow at 10 to 13, so the indexes must keep matching that descriptor's
      // order.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage member that returns the same static descriptor, for code that holds only
      // the interface.
      get { return Descriptor; }
    }

    public LoginReq() {
    }

    /// <summary>
    /// The three strings are immutable and shared. The payload list is cloned with its messages, so
    /// the copy's list can change without touching this one.
    /// </summary>
    public LoginReq(LoginReq other) : this() {
      id_ = other.id_;
      channelId_ = other.channelId_;
      nodeId_ = other.nodeId_;
      payload_ = other.payload_.Clone();
    }

    public LoginReq Clone() {
      return new LoginReq(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts as "" so the Length checks below need no null test. The setter throws
    /// ArgumentNullException on null, which keeps it that way.
    /// </summary>
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "channel_id" field.</summary>
    public const int ChannelIdFieldNumber = 2;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "node_id" field.</summary>
    public const int NodeIdFieldNumber = 3;
    private string nodeId_ = "";
    public string NodeId {
      get { return nodeId_; }
      set {
        nodeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2), length-delimited; each Payload
    /// becomes its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(34, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as LoginReq);
    }

    /// <summary>
    /// Strings compare by value and the payload lists element by element in order.
    /// </summary>
    public bool Equals(LoginReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (ChannelId != other.ChannelId) return false;
      if (NodeId != other.NodeId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only the non-default fields plus the list's hash, so a fresh
      // LoginReq always hashes the same.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      if (NodeId.Length != 0) hash ^= NodeId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in number order 1 to 4 with tags 10, 18, 26 and 34, and leaves out empty
    /// strings; an empty NodeId costs nothing on the wire.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      if (NodeId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(NodeId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // Worked size: Id "1", ChannelId "ch1", empty NodeId and no payloads give (1 + 1 + 1) + (1
        // + 1 + 3) = 8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      if (NodeId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NodeId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// Ignores a null other. Non-empty strings in other overwrite these, empty ones leave them, and
    /// payloads are appended, so repeated merges grow the list.
    /// </summary>
    public void MergeFrom(LoginReq other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
      if (other.NodeId.Length != 0) {
        NodeId = other.NodeId;
      }
      payload_.Add(other.payload_);
    }

    /// <summary>
    /// Stops when ReadTag returns 0 at the end of input. Unknown tags are skipped, and a string tag
    /// that appears twice keeps the later value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 18: {
            ChannelId = input.ReadString();
            break;
          }
          case 26: {
            NodeId = input.ReadString();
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
  /// Seven fields: result code, id, payload list, a relogin flag, a rejoined room id, a room
  /// command string and a byte blob for room rejoin, numbered 1 to 7.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LoginRes : pb::IMessage<LoginRes> {
    private static readonly pb::MessageParser<LoginRes> _parser = new pb::MessageParser<LoginRes>(() => new LoginRes());
    public static pb::MessageParser<LoginRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LoginRes() {
    }

    /// <summary>
    /// ByteString, like string, is immutable, so roomRejoinPayload_ is shared without a copy; only
    /// the payload list is cloned.
    /// </summary>
    public LoginRes(LoginRes other) : this() {
      resultCode_ = other.resultCode_;
      id_ = other.id_;
      payload_ = other.payload_.Clone();
      isRelogined_ = other.isRelogined_;
      rejoinedRoomId_ = other.rejoinedRoomId_;
      roomCommand_ = other.roomCommand_;
      roomRejoinPayload_ = other.roomRejoinPayload_;
    }

    public LoginRes Clone() {
      return new LoginRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so a zero result code and an absent one read back
    /// alike.
    /// </summary>
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    /// <summary>Field number for the "is_relogined" field.</summary>
    public const int IsReloginedFieldNumber = 4;
    /// <summary>
    /// Defaults to false. A false flag is not written, so a reader sees false both when the flag
    /// was cleared and when it was never sent.
    /// </summary>
    private bool isRelogined_;
    public bool IsRelogined {
      get { return isRelogined_; }
      set {
        isRelogined_ = value;
      }
    }

    /// <summary>Field number for the "rejoined_roomId" field.</summary>
    public const int RejoinedRoomIdFieldNumber = 5;
    private string rejoinedRoomId_ = "";
    public string RejoinedRoomId {
      get { return rejoinedRoomId_; }
      set {
        rejoinedRoomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "room_command" field.</summary>
    public const int RoomCommandFieldNumber = 6;
    private string roomCommand_ = "";
    public string RoomCommand {
      get { return roomCommand_; }
      set {
        roomCommand_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "room_rejoin_payload" field.</summary>
    public const int RoomRejoinPayloadFieldNumber = 7;
    /// <summary>
    /// Starts as ByteString.Empty rather than null so Length can be tested at once; the setter
    /// rejects null with ArgumentNullException.
    /// </summary>
    private pb::ByteString roomRejoinPayload_ = pb::ByteString.Empty;
    public pb::ByteString RoomRejoinPayload {
      get { return roomRejoinPayload_; }
      set {
        roomRejoinPayload_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LoginRes);
    }

    public bool Equals(LoginRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (Id != other.Id) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (IsRelogined != other.IsRelogined) return false;
      if (RejoinedRoomId != other.RejoinedRoomId) return false;
      if (RoomCommand != other.RoomCommand) return false;
      // ByteString's != compares contents, so equal blobs read from different streams count as
      // equal.
      if (RoomRejoinPayload != other.RoomRejoinPayload) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (IsRelogined != false) hash ^= IsRelogined.GetHashCode();
      if (RejoinedRoomId.Length != 0) hash ^= RejoinedRoomId.GetHashCode();
      if (RoomCommand.Length != 0) hash ^= RoomCommand.GetHashCode();
      // An empty blob adds nothing, matching WriteTo, which leaves it out.
      if (RoomRejoinPayload.Length != 0) hash ^= RoomRejoinPayload.GetHashCode();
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
      if (Id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Id);
      }
      // Payload entries go between Id and IsRelogined because output follows field numbers, 3
      // before 4.
      payload_.WriteTo(output, _repeated_payload_codec);
      if (IsRelogined != false) {
        // Tag 32 is field 4, wire type 0 (varint); a true flag is the single byte 1.
        output.WriteRawTag(32);
        output.WriteBool(IsRelogined);
      }
      if (RejoinedRoomId.Length != 0) {
        // Tags 42, 50 and 58 are fields 5, 6 and 7, each with wire type 2.
        output.WriteRawTag(42);
        output.WriteString(RejoinedRoomId);
      }
      if (RoomCommand.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(RoomCommand);
      }
      if (RoomRejoinPayload.Length != 0) {
        output.WriteRawTag(58);
        output.WriteBytes(RoomRejoinPayload);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (IsRelogined != false) {
        // A set flag always costs two bytes: one for the tag and one for the varint 1.
        size += 1 + 1;
      }
      if (RejoinedRoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RejoinedRoomId);
      }
      if (RoomCommand.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomCommand);
      }
      if (RoomRejoinPayload.Length != 0) {
        // ComputeBytesSize counts the length prefix plus the data. A 200-byte blob needs a
        // two-byte prefix because 200 exceeds 127, so the field takes 1 + 2 + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(RoomRejoinPayload);
      }
      return size;
    }

    public void MergeFrom(LoginRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      payload_.Add(other.payload_);
      // A false flag in other cannot clear a true one here, so merging only ever sets IsRelogined.
      if (other.IsRelogined != false) {
        IsRelogined = other.IsRelogined;
      }
      if (other.RejoinedRoomId.Length != 0) {
        RejoinedRoomId = other.RejoinedRoomId;
      }
      if (other.RoomCommand.Length != 0) {
        RoomCommand = other.RoomCommand;
      }
      if (other.RoomRejoinPayload.Length != 0) {
        RoomRejoinPayload = other.RoomRejoinPayload;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Assigns the backing field with a plain cast, so an int with no named ResultCode
            // member is kept as is.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            Id = input.ReadString();
            break;
          }
          case 26: {
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
          case 32: {
            // Goes through the setter; if tag 32 appears more than once, the last value read wins.
            IsRelogined = input.ReadBool();
            break;
          }
          case 42: {
            RejoinedRoomId = input.ReadString();
            break;
          }
          case 50: {
            RoomCommand = input.ReadString();
            break;
          }
          case 58: {
            // The bytes are read as a whole ByteString and stored without being looked into.
            RoomRejoinPayload = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds only an id in field 1; with an empty Id the request encodes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LogoutReq : pb::IMessage<LogoutReq> {
    private static readonly pb::MessageParser<LogoutReq> _parser = new pb::MessageParser<LogoutReq>(() => new LogoutReq());
    public static pb::MessageParser<LogoutReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogoutReq() {
    }

    public LogoutReq(LogoutReq other) : this() {
      // The single field is an immutable string, so the copy shares it directly.
      id_ = other.id_;
    }

    public LogoutReq Clone() {
      return new LogoutReq(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LogoutReq);
    }

    public bool Equals(LogoutReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // An empty Id leaves the hash at 1.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Id.Length != 0) {
        // Tag 10 is field 1, wire type 2: a length prefix follows, then the UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      return size;
    }

    public void MergeFrom(LogoutReq other) {
      if (other == null) {
        return;
      }
      // An empty Id in other does not clear this one.
      if (other.Id.Length != 0) {
        Id = other.Id;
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
            Id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A result code in field 1 and the id in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LogoutRes : pb::IMessage<LogoutRes> {
    private static readonly pb::MessageParser<LogoutRes> _parser = new pb::MessageParser<LogoutRes>(() => new LogoutRes());
    public static pb::MessageParser<LogoutRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogoutRes() {
    }

    public LogoutRes(LogoutRes other) : this() {
      resultCode_ = other.resultCode_;
      id_ = other.id_;
    }

    public LogoutRes Clone() {
      return new LogoutRes(this);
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

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private string id_ = "";
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as LogoutRes);
    }

    public bool Equals(LogoutRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (Id != other.Id) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Each field adds to the hash only when not at its default, matching what WriteTo puts on
      // the wire.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        // Tag 8 carries the enum as a varint of its int value; a code from 1 to 127 takes one
        // byte.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (Id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Id);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (Id.Length != 0) {
        // For Id "1" the field costs 1 + 1 + 1 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      return size;
    }

    public void MergeFrom(LogoutRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Stores into the backing field directly; the cast keeps unnamed enum values.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            Id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A connection_close flag in field 1 and a payload list in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ForceLogoutNoti : pb::IMessage<ForceLogoutNoti> {
    private static readonly pb::MessageParser<ForceLogoutNoti> _parser = new pb::MessageParser<ForceLogoutNoti>(() => new ForceLogoutNoti());
    public static pb::MessageParser<ForceLogoutNoti> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[13]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ForceLogoutNoti() {
    }

    public ForceLogoutNoti(ForceLogoutNoti other) : this() {
      // The bool is copied by value; only the payload list is cloned.
      connectionClose_ = other.connectionClose_;
      payload_ = other.payload_.Clone();
    }

    public ForceLogoutNoti Clone() {
      return new ForceLogoutNoti(this);
    }

    /// <summary>Field number for the "connection_close" field.</summary>
    public const int ConnectionCloseFieldNumber = 1;
    /// <summary>
    /// Defaults to false. A notification with the flag unset and no payloads encodes to zero bytes.
    /// </summary>
    private bool connectionClose_;
    public bool ConnectionClose {
      get { return connectionClose_; }
      set {
        connectionClose_ = value;
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, wire type 2; each Payload is its own length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as ForceLogoutNoti);
    }

    public bool Equals(ForceLogoutNoti other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ConnectionClose != other.ConnectionClose) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A false flag adds nothing, so only true changes the hash.
      if (ConnectionClose != false) hash ^= ConnectionClose.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConnectionClose != false) {
        // Tag 8 here holds a bool, not an enum: field 1, wire type 0. Only true, the varint 1, is
        // ever written.
        output.WriteRawTag(8);
        output.WriteBool(ConnectionClose);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ConnectionClose != false) {
        // One tag byte plus one value byte.
        size += 1 + 1;
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(ForceLogoutNoti other) {
      if (other == null) {
        return;
      }
      // Merging can set the flag but never clear it; payloads from other are appended.
      if (other.ConnectionClose != false) {
        ConnectionClose = other.ConnectionClose;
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
            // ReadBool treats any non-zero varint as true.
            ConnectionClose = input.ReadBool();
            break;
          }
          case 18: {
            // Each tag-18 entry read appends one Payload, keeping stream order.
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
