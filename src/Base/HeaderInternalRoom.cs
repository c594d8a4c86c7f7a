/*
 * Defines protobuf message classes for a header, two internal connection notices, and join and
 * leave room requests and replies. Each class can copy, compare, measure, write and read itself in
 * the protobuf binary format. Writing goes through CalculateSize for the byte count and then
 * WriteTo, which skips any scalar left at its default (0, false or empty string), so such fields
 * take no bytes. Reading goes through the static Parser, which builds an empty instance and fills
 * it with MergeFrom(CodedInputStream). JoinRoomReq, JoinRoomRes and LeaveRoomReq each hold a
 * repeated list of Payload messages, encoded through a static per-class field codec whose tag must
 * match the tag the reader switches on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  #region Messages
  /// <summary>
  /// Header holds eight scalar fields with no nesting or lists. Its copy constructor, equality,
  /// hash, size, write and both merge methods all touch the same eight fields in the same order, so
  /// a field added to one of them must be added to all.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Header : pb::IMessage<Header> {
    public Header() {
    }

    /// <summary>
    /// Copies every field by value; the strings can be shared because .NET strings are immutable,
    /// so the clone never changes along with the source.
    /// </summary>
    public Header(Header other) : this() {
      bodySize_ = other.bodySize_;
      msgName_ = other.msgName_;
      service_ = other.service_;
      subid_ = other.subid_;
      seq_ = other.seq_;
      timeout_ = other.timeout_;
      uncompressSize_ = other.uncompressSize_;
      errorCode_ = other.errorCode_;
    }

    /// <summary>
    /// Shared parser whose factory supplies a fresh Header for each parse; ParseFrom then fills
    /// that instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Header> _parser = new pb::MessageParser<Header>(() => new Header());
    public static pb::MessageParser<Header> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks this message's entry from the file descriptor's MessageTypes list, which
      // follows the order messages are declared in the schema, so the index must change if that
      // order does.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[2]; }
    }

    /// <summary>
    /// Explicit interface implementation so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Header Clone() {
      return new Header(this);
    }

    /// <summary>Field number for the "body_size" field.</summary>
    public const int BodySizeFieldNumber = 1;
    private int bodySize_;
    public int BodySize {
      get { return bodySize_; }
      set {
        bodySize_ = value;
      }
    }

    /// <summary>Field number for the "msg_name" field.</summary>
    public const int MsgNameFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null so the Length checks in WriteTo, CalculateSize, GetHashCode
    /// and MergeFrom never meet null; the setter keeps that true by throwing ArgumentNullException
    /// on null.
    /// </summary>
    private string msgName_ = "";
    public string MsgName {
      get { return msgName_; }
      set {
        msgName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "service" field.</summary>
    public const int ServiceFieldNumber = 3;
    private string service_ = "";
    public string Service {
      get { return service_; }
      set {
        service_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "subid" field.</summary>
    public const int SubidFieldNumber = 4;
    private string subid_ = "";
    public string Subid {
      get { return subid_; }
      set {
        subid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "seq" field.</summary>
    public const int SeqFieldNumber = 6;
    private int seq_;
    public int Seq {
      get { return seq_; }
      set {
        seq_ = value;
      }
    }

    /// <summary>Field number for the "timeout" field.</summary>
    public const int TimeoutFieldNumber = 7;
    private int timeout_;
    public int Timeout {
      get { return timeout_; }
      set {
        timeout_ = value;
      }
    }

    /// <summary>Field number for the "uncompressSize" field.</summary>
    public const int UncompressSizeFieldNumber = 8;
    private int uncompressSize_;
    public int UncompressSize {
      get { return uncompressSize_; }
      set {
        uncompressSize_ = value;
      }
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int ErrorCodeFieldNumber = 9;
    /// <summary>
    /// The enum field defaults to the value 0, which every method treats as absent.
    /// </summary>
    private global::Base.ErrorCode errorCode_ = 0;
    public global::Base.ErrorCode ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>
    /// Falls back to the typed overload through an as cast, so a non-Header argument becomes null
    /// and compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as Header);
    }

    /// <summary>
    /// Compares field by field with early exit; strings use the ordinal == operator, so a
    /// difference in letter case makes two headers unequal.
    /// </summary>
    public bool Equals(Header other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BodySize != other.BodySize) return false;
      if (MsgName != other.MsgName) return false;
      if (Service != other.Service) return false;
      if (Subid != other.Subid) return false;
      if (Seq != other.Seq) return false;
      if (Timeout != other.Timeout) return false;
      if (UncompressSize != other.UncompressSize) return false;
      if (ErrorCode != other.ErrorCode) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, so a Header
    /// with every field at default hashes to 1; equal messages always yield equal hashes, as Equals
    /// requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (BodySize != 0) hash ^= BodySize.GetHashCode();
      if (MsgName.Length != 0) hash ^= MsgName.GetHashCode();
      if (Service.Length != 0) hash ^= Service.GetHashCode();
      if (Subid.Length != 0) hash ^= Subid.GetHashCode();
      if (Seq != 0) hash ^= Seq.GetHashCode();
      if (Timeout != 0) hash ^= Timeout.GetHashCode();
      if (UncompressSize != 0) hash ^= UncompressSize.GetHashCode();
      if (ErrorCode != 0) hash ^= ErrorCode.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text for logs and debugging; fields left at their default are
    /// left out of that text.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field number, each as a one-byte tag equal to field number times
    /// eight plus the wire type, then the value. For example Seq is field 6 with varint type 0,
    /// giving tag 48, and MsgName is field 2 with length-delimited type 2, giving 18.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BodySize != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BodySize);
      }
      if (MsgName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MsgName);
      }
      if (Service.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Service);
      }
      if (Subid.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Subid);
      }
      if (Seq != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Seq);
      }
      if (Timeout != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Timeout);
      }
      if (UncompressSize != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(UncompressSize);
      }
      if (ErrorCode != 0) {
        output.WriteRawTag(72);
        // The enum goes out as its int value in varint form, so a negative value takes ten bytes.
        output.WriteEnum((int) ErrorCode);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo: each present field costs one tag byte plus its
    /// encoded value. For example, BodySize 300 needs a two-byte varint and adds 3, MsgName "ab"
    /// needs one length byte plus two UTF-8 bytes and adds 4, and a negative int32 costs 10 bytes
    /// plus the tag.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BodySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BodySize);
      }
      if (MsgName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MsgName);
      }
      if (Service.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Service);
      }
      if (Subid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Subid);
      }
      if (Seq != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seq);
      }
      if (Timeout != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Timeout);
      }
      if (UncompressSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UncompressSize);
      }
      if (ErrorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCode);
      }
      return size;
    }

    /// <summary>
    /// Overlays only the non-default fields of other, so a merge can set a field but never reset it
    /// to 0 or empty; a null other is ignored.
    /// </summary>
    public void MergeFrom(Header other) {
      if (other == null) {
        return;
      }
      if (other.BodySize != 0) {
        BodySize = other.BodySize;
      }
      if (other.MsgName.Length != 0) {
        MsgName = other.MsgName;
      }
      if (other.Service.Length != 0) {
        Service = other.Service;
      }
      if (other.Subid.Length != 0) {
        Subid = other.Subid;
      }
      if (other.Seq != 0) {
        Seq = other.Seq;
      }
      if (other.Timeout != 0) {
        Timeout = other.Timeout;
      }
      if (other.UncompressSize != 0) {
        UncompressSize = other.UncompressSize;
      }
      if (other.ErrorCode != 0) {
        ErrorCode = other.ErrorCode;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input, and a field seen twice keeps the
    /// last value. Any tag this class does not list is skipped and dropped rather than kept,
    /// including a known field number that arrives with an unexpected wire type, since the switch
    /// matches the whole tag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BodySize = input.ReadInt32();
            break;
          }
          case 18: {
            MsgName = input.ReadString();
            break;
          }
          case 26: {
            Service = input.ReadString();
            break;
          }
          case 34: {
            Subid = input.ReadString();
            break;
          }
          case 48: {
            Seq = input.ReadInt32();
            break;
          }
          case 56: {
            Timeout = input.ReadInt32();
            break;
          }
          case 64: {
            UncompressSize = input.ReadInt32();
            break;
          }
          case 72: {
            // The cast accepts any int, so a number outside the declared enum is kept as a plain
            // value rather than rejected.
            ErrorCode = (global::Base.ErrorCode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds one bool whose default is false, so a message with Result false serializes to zero bytes
  /// and parses back equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class InternalConnect : pb::IMessage<InternalConnect> {
    public InternalConnect() {
    }

    public InternalConnect(InternalConnect other) : this() {
      result_ = other.result_;
    }

    private static readonly pb::MessageParser<InternalConnect> _parser = new pb::MessageParser<InternalConnect>(() => new InternalConnect());
    public static pb::MessageParser<InternalConnect> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public InternalConnect Clone() {
      return new InternalConnect(this);
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    private bool result_;
    public bool Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as InternalConnect);
    }

    public bool Equals(InternalConnect other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Result false adds nothing, so the default instance hashes to 1.
      if (Result != false) hash ^= Result.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Result != false) {
        output.WriteRawTag(8);
        output.WriteBool(Result);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Result != false) {
        // One tag byte plus one value byte, since a bool is always a single-byte varint.
        size += 1 + 1;
      }
      return size;
    }

    public void MergeFrom(InternalConnect other) {
      if (other == null) {
        return;
      }
      // Only true is copied, so merging can turn Result on but never back off.
      if (other.Result != false) {
        Result = other.Result;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 with varint wire type 0; every other tag falls to the default branch
          // and is skipped.
          case 8: {
            Result = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a single string, and every method treats an empty string as absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class InternalSocketClose : pb::IMessage<InternalSocketClose> {
    public InternalSocketClose() {
    }

    public InternalSocketClose(InternalSocketClose other) : this() {
      reason_ = other.reason_;
    }

    private static readonly pb::MessageParser<InternalSocketClose> _parser = new pb::MessageParser<InternalSocketClose>(() => new InternalSocketClose());
    public static pb::MessageParser<InternalSocketClose> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public InternalSocketClose Clone() {
      return new InternalSocketClose(this);
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    private string reason_ = "";
    public string Reason {
      get { return reason_; }
      set {
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as InternalSocketClose);
    }

    public bool Equals(InternalSocketClose other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Reason != other.Reason) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Reason.Length != 0) {
        // Tag 10 is field 1 with length-delimited wire type 2, that is 1 * 8 + 2.
        output.WriteRawTag(10);
        output.WriteString(Reason);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Reason.Length != 0) {
        // ComputeStringSize includes the length prefix, so a reason of 200 UTF-8 bytes costs 1 + 2
        // + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      return size;
    }

    public void MergeFrom(InternalSocketClose other) {
      if (other == null) {
        return;
      }
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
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
            Reason = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs two strings with a repeated list of Payload messages. The list property has no setter,
  /// so callers change its contents through calls such as Add and Clear, and the list itself is
  /// never null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class JoinRoomReq : pb::IMessage<JoinRoomReq> {
    public JoinRoomReq() {
    }

    public JoinRoomReq(JoinRoomReq other) : this() {
      roomId_ = other.roomId_;
      // Clone gives the copy its own list, so adding to or removing from one message's list leaves
      // the other's unchanged.
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    private static readonly pb::MessageParser<JoinRoomReq> _parser = new pb::MessageParser<JoinRoomReq>(() => new JoinRoomReq());
    public static pb::MessageParser<JoinRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[16]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public JoinRoomReq Clone() {
      return new JoinRoomReq(this);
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

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Codec tag 18 is field 2 length-delimited; each Payload element is written as its own tag,
    /// length and body, and case 18 in MergeFrom must use this same codec.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    /// <summary>
    /// Readonly so the list reference is fixed after construction; the copy constructor may still
    /// assign it because constructors are allowed to write readonly fields.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    /// <summary>Field number for the "gameId" field.</summary>
    public const int GameIdFieldNumber = 3;
    private string gameId_ = "";
    public string GameId {
      get { return gameId_; }
      set {
        gameId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as JoinRoomReq);
    }

    public bool Equals(JoinRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      // RepeatedField equality compares counts and then elements in order, so the same payloads in
      // a different order make two requests unequal.
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      // Applied without a default check because the list's own hash already covers the empty case.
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
      // Writes nothing when the list is empty; otherwise it writes each element in list order
      // between RoomId and GameId, which keeps the output in field-number order.
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      // Sums tag, length prefix and body size for each element, so the total equals what
      // payload_.WriteTo emits.
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    public void MergeFrom(JoinRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // Appends the other list's elements after the existing ones instead of replacing them, so
      // merging the same message twice doubles the list.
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
          case 18: {
            // Each occurrence of tag 18 adds one element, so payloads interleaved with other
            // fields on the wire are still gathered in arrival order.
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
  /// Mirrors the JoinRoomReq layout with a result enum in place of the game string; the payload
  /// list is field 3 here, so its codec uses tag 26 rather than 18.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class JoinRoomRes : pb::IMessage<JoinRoomRes> {
    public JoinRoomRes() {
    }

    public JoinRoomRes(JoinRoomRes other) : this() {
      resultCode_ = other.resultCode_;
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
    }

    private static readonly pb::MessageParser<JoinRoomRes> _parser = new pb::MessageParser<JoinRoomRes>(() => new JoinRoomRes());
    public static pb::MessageParser<JoinRoomRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[17]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public JoinRoomRes Clone() {
      return new JoinRoomRes(this);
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

    /// <summary>Field number for the "roomId" field.</summary>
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
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as JoinRoomRes);
    }

    public bool Equals(JoinRoomRes other) {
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
        // Written under varint tag 8. The zero ResultCode counts as absent, so a reply carrying
        // that code has no field 1 on the wire and reads back as 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (RoomId.Length != 0) {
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

    public void MergeFrom(JoinRoomRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // Payloads from other are appended after the existing ones, as in JoinRoomReq.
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
            // Assigns the backing field directly; the property setter performs no check, so the
            // effect is the same as going through ResultCode.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            RoomId = input.ReadString();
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
  /// Carries only a payload list at field 1, so an instance with an empty list encodes to zero
  /// bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LeaveRoomReq : pb::IMessage<LeaveRoomReq> {
    public LeaveRoomReq() {
    }

    public LeaveRoomReq(LeaveRoomReq other) : this() {
      payload_ = other.payload_.Clone();
    }

    private static readonly pb::MessageParser<LeaveRoomReq> _parser = new pb::MessageParser<LeaveRoomReq>(() => new LeaveRoomReq());
    public static pb::MessageParser<LeaveRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[22]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LeaveRoomReq Clone() {
      return new LeaveRoomReq(this);
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 length-delimited, matching case 10 in MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(10, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as LeaveRoomReq);
    }

    public bool Equals(LeaveRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // The hash depends only on the list, so two requests with equal payload lists hash alike, as
      // Equals requires.
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(LeaveRoomReq other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces, so repeated merges keep growing the list.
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
            payload_.AddEntriesFrom(input, _repeated_payload_codec);
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code
