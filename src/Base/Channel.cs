/*
 * Defines the channel messages of the Base namespace as protobuf message classes: requests and
 * responses for moving to a channel, listing a service's channel ids and fetching channel info,
 * plus a move notification. Every class has a static parser and a descriptor looked up by position
 * in BaseReflection. In each class, fields left at their defaults (empty string, zero result code,
 * empty list) are kept off the wire, and WriteTo and CalculateSize walk the fields in the same
 * order. Two MergeFrom overloads fold in either another instance or tags read from a
 * CodedInputStream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// Channel move, channel list and channel info messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MoveChannelReq : pb::IMessage<MoveChannelReq> {
    /// <summary>
    /// Built once with a factory that yields an empty MoveChannelReq. Parser.ParseFrom fills that
    /// instance through MergeFrom(CodedInputStream), so parsing and merging share one decoding
    /// path.
    /// </summary>
    private static readonly pb::MessageParser<MoveChannelReq> _parser = new pb::MessageParser<MoveChannelReq>(() => new MoveChannelReq());
    public static pb::MessageParser<MoveChannelReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up position 27 in BaseReflection's MessageTypes list. The index has to match this
      // message's place in that descriptor, since ToString's JSON output and any reflection go
      // through it.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[27]; }
    }

    /// <summary>
    /// Explicit IMessage member that returns the same static descriptor, so code holding only the
    /// interface sees it too.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelReq() {
    }

    /// <summary>
    /// Strings are immutable and shared. The payload list is cloned along with its Payload
    /// messages, so changing the copy's list leaves this instance untouched.
    /// </summary>
    public MoveChannelReq(MoveChannelReq other) : this() {
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public MoveChannelReq Clone() {
      return new MoveChannelReq(this);
    }

    /// <summary>Field number for the "channelId" field.</summary>
    public const int ChannelIdFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null so WriteTo, CalculateSize and GetHashCode can test Length
    /// directly. The setter keeps that true by throwing ArgumentNullException on null.
    /// </summary>
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), length-delimited: each Payload in the
    /// list is written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers add, remove or clear entries on this one
    /// list rather than replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as MoveChannelReq);
    }

    /// <summary>
    /// The payload lists must match element by element in order, so the same payloads in a
    /// different order make the messages unequal.
    /// </summary>
    public bool Equals(MoveChannelReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field not at its default, plus the list's hash.
    /// These are the fields Equals compares, so equal messages hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in number order and leaves out defaults, so an empty ChannelId with no
    /// payloads serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChannelId.Length != 0) {
        // Tag 10 is field 1, wire type 2 (1 << 3 | 2); the string follows as a length prefix and
        // its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ChannelId.Length != 0) {
        // One tag byte plus the length prefix and UTF-8 bytes: for "ch1" that is 1 + 1 + 3 = 5.
        // This must stay in step with WriteTo, because the size is used to write length prefixes
        // before the bytes themselves.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    /// <summary>
    /// A null other is ignored. A non-empty ChannelId in other overwrites this one while an empty
    /// one leaves it. Payload entries are appended, so merging the same message twice doubles the
    /// list.
    /// </summary>
    public void MergeFrom(MoveChannelReq other) {
      if (other == null) {
        return;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
      payload_.Add(other.payload_);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. Unknown tags are skipped with
    /// SkipLastField, so data carrying extra fields still parses. If tag 10 appears twice, the
    /// later ChannelId wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            ChannelId = input.ReadString();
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

  /// <summary>
  /// Carries the same channelId and payload fields as MoveChannelReq, moved to numbers 2 and 3
  /// behind a result code in field 1, so their tags differ from the request's.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MoveChannelRes : pb::IMessage<MoveChannelRes> {
    private static readonly pb::MessageParser<MoveChannelRes> _parser = new pb::MessageParser<MoveChannelRes>(() => new MoveChannelRes());
    public static pb::MessageParser<MoveChannelRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 28 in BaseReflection's MessageTypes, directly after MoveChannelReq at 27.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[28]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelRes() {
    }

    public MoveChannelRes(MoveChannelRes other) : this() {
      // The enum is a value type and is copied as is; only the payload list needs a clone.
      resultCode_ = other.resultCode_;
      channelId_ = other.channelId_;
      payload_ = other.payload_.Clone();
    }

    public MoveChannelRes Clone() {
      return new MoveChannelRes(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int ResultCodeFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so a zero result code is absent from the wire and
    /// reads back the same as a missing one.
    /// </summary>
    private global::Base.ResultCode resultCode_ = 0;
    public global::Base.ResultCode ResultCode {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "channelId" field.</summary>
    public const int ChannelIdFieldNumber = 2;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, wire type 2 (3 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as MoveChannelRes);
    }

    public bool Equals(MoveChannelRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // ResultCode adds to the hash only when non-zero, matching how WriteTo leaves zero out.
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ResultCode != 0) {
        // Tag 8 is field 1, wire type 0 (varint); the enum goes out as its int value.
        output.WriteRawTag(8);
        output.WriteEnum((int) ResultCode);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        // ComputeEnumSize is the varint length of the int value. A code from 1 to 127 takes one
        // byte, so the field costs 2 bytes with its tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(MoveChannelRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
      // Appends rather than replaces: the merged reply holds this message's payloads followed by
      // other's.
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
            // Stores into the backing field directly. Any int read is cast to ResultCode, so a
            // number with no named member is kept rather than rejected.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
            break;
          }
          case 18: {
            // Tag 18 means ChannelId here, not payload as in MoveChannelReq, because the field
            // numbers shifted by one.
            ChannelId = input.ReadString();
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
  /// Same fields and tags as MoveChannelReq, channelId as field 1 and payload as field 2. The two
  /// therefore encode identical content to identical bytes; only the type and descriptor position
  /// 29 tell them apart.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MoveChannelNoti : pb::IMessage<MoveChannelNoti> {
    private static readonly pb::MessageParser<MoveChannelNoti> _parser = new pb::MessageParser<MoveChannelNoti>(() => new MoveChannelNoti());
    public static pb::MessageParser<MoveChannelNoti> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[29]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MoveChannelNoti() {
    }

    public MoveChannelNoti(MoveChannelNoti other) : this() {
      channelId_ = other.channelId_;
      // The payload list is cloned with its messages, so the copy and the original evolve
      // independently.
      payload_ = other.payload_.Clone();
    }

    public MoveChannelNoti Clone() {
      return new MoveChannelNoti(this);
    }

    /// <summary>Field number for the "channelId" field.</summary>
    public const int ChannelIdFieldNumber = 1;
    private string channelId_ = "";
    public string ChannelId {
      get { return channelId_; }
      set {
        channelId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
      return Equals(other as MoveChannelNoti);
    }

    public bool Equals(MoveChannelNoti other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChannelId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ChannelId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(MoveChannelNoti other) {
      if (other == null) {
        return;
      }
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
      }
      // Appends other's payloads after this one's; a non-empty ChannelId in other has already
      // replaced this one.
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
            ChannelId = input.ReadString();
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

  /// <summary>
  /// Carries only a service id in field 1; the example program builds one with ServiceId "game" and
  /// sends it through SessionAgent.Request.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetChannelListReq : pb::IMessage<GetChannelListReq> {
    private static readonly pb::MessageParser<GetChannelListReq> _parser = new pb::MessageParser<GetChannelListReq>(() => new GetChannelListReq());
    public static pb::MessageParser<GetChannelListReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[30]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelListReq() {
    }

    public GetChannelListReq(GetChannelListReq other) : this() {
      // With a single immutable string field, the copy needs no cloning.
      serviceId_ = other.serviceId_;
    }

    public GetChannelListReq Clone() {
      return new GetChannelListReq(this);
    }

    /// <summary>Field number for the "service_id" field.</summary>
    public const int ServiceIdFieldNumber = 1;
    private string serviceId_ = "";
    public string ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelListReq);
    }

    public bool Equals(GetChannelListReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServiceId != other.ServiceId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // An empty ServiceId leaves the hash at 1, the same as for a fresh instance.
      if (ServiceId.Length != 0) hash ^= ServiceId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // With an empty ServiceId nothing is written, and the request encodes to zero bytes.
      if (ServiceId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServiceId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServiceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServiceId);
      }
      return size;
    }

    public void MergeFrom(GetChannelListReq other) {
      if (other == null) {
        return;
      }
      // An empty ServiceId in other does not clear this one.
      if (other.ServiceId.Length != 0) {
        ServiceId = other.ServiceId;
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
            ServiceId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A result code in field 1 and a repeated string field of channel ids in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetChannelListRes : pb::IMessage<GetChannelListRes> {
    private static readonly pb::MessageParser<GetChannelListRes> _parser = new pb::MessageParser<GetChannelListRes>(() => new GetChannelListRes());
    public static pb::MessageParser<GetChannelListRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[31]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelListRes() {
    }

    public GetChannelListRes(GetChannelListRes other) : this() {
      resultCode_ = other.resultCode_;
      // RepeatedField.Clone copies the list; its strings are immutable and shared.
      channelList_ = other.channelList_.Clone();
    }

    public GetChannelListRes Clone() {
      return new GetChannelListRes(this);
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

    /// <summary>Field number for the "channel_list" field.</summary>
    public const int ChannelListFieldNumber = 2;
    /// <summary>
    /// Each id becomes its own tag-18 entry, since strings are not packed: two ids "ch1" and "ch2"
    /// cost 2 × (1 + 1 + 3) = 10 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_channel_list_codec
        = pb::FieldCodec.ForString(18);
    private readonly pbc::RepeatedField<string> channelList_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> ChannelList {
      get { return channelList_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelListRes);
    }

    public bool Equals(GetChannelListRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      // The lists must match in length and in order.
      if(!channelList_.Equals(other.channelList_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
      hash ^= channelList_.GetHashCode();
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
      channelList_.WriteTo(output, _repeated_channel_list_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      size += channelList_.CalculateSize(_repeated_channel_list_codec);
      return size;
    }

    public void MergeFrom(GetChannelListRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      // Appends other's ids to this list, so merging two replies concatenates their lists,
      // duplicates included.
      channelList_.Add(other.channelList_);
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
            // Each tag-18 occurrence appends one string, so ids come back in the order they appear
            // in the stream.
            channelList_.AddEntriesFrom(input, _repeated_channel_list_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A service id, a channel id and a payload list in fields 1 to 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetChannelInfoReq : pb::IMessage<GetChannelInfoReq> {
    private static readonly pb::MessageParser<GetChannelInfoReq> _parser = new pb::MessageParser<GetChannelInfoReq>(() => new GetChannelInfoReq());
    public static pb::MessageParser<GetChannelInfoReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[32]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelInfoReq() {
    }

    public GetChannelInfoReq(GetChannelInfoReq other) : this() {
      serviceId_ = other.serviceId_;
      channelId_ = other.channelId_;
      // Both strings are shared; the payload list is cloned with its messages.
      payload_ = other.payload_.Clone();
    }

    public GetChannelInfoReq Clone() {
      return new GetChannelInfoReq(this);
    }

    /// <summary>Field number for the "service_id" field.</summary>
    public const int ServiceIdFieldNumber = 1;
    private string serviceId_ = "";
    public string ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(26, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelInfoReq);
    }

    public bool Equals(GetChannelInfoReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServiceId != other.ServiceId) return false;
      if (ChannelId != other.ChannelId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ServiceId.Length != 0) hash ^= ServiceId.GetHashCode();
      if (ChannelId.Length != 0) hash ^= ChannelId.GetHashCode();
      hash ^= payload_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in number order 1, 2, 3 with empty strings left out, so a request with only
    /// payloads starts directly at tag 26.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ServiceId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ServiceId);
      }
      if (ChannelId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChannelId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ServiceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServiceId);
      }
      if (ChannelId.Length != 0) {
        // For ServiceId "game" and ChannelId "ch1", the two strings add 1 + 1 + 4 = 6 and 1 + 1 +
        // 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(GetChannelInfoReq other) {
      if (other == null) {
        return;
      }
      if (other.ServiceId.Length != 0) {
        ServiceId = other.ServiceId;
      }
      // Each string is merged on its own, so other can replace the channel while keeping this
      // service id.
      if (other.ChannelId.Length != 0) {
        ChannelId = other.ChannelId;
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
            ServiceId = input.ReadString();
            break;
          }
          // Tag 18 is ChannelId and tag 26 the payload list, matching the raw tags WriteTo uses.
          case 18: {
            ChannelId = input.ReadString();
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
  /// A result code and a payload list; unlike the request, it carries no service or channel id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetChannelInfoRes : pb::IMessage<GetChannelInfoRes> {
    private static readonly pb::MessageParser<GetChannelInfoRes> _parser = new pb::MessageParser<GetChannelInfoRes>(() => new GetChannelInfoRes());
    public static pb::MessageParser<GetChannelInfoRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[33]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetChannelInfoRes() {
    }

    public GetChannelInfoRes(GetChannelInfoRes other) : this() {
      resultCode_ = other.resultCode_;
      payload_ = other.payload_.Clone();
    }

    public GetChannelInfoRes Clone() {
      return new GetChannelInfoRes(this);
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

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, wire type 2. Here it holds payloads, where GetChannelListRes uses the
    /// same tag for channel id strings.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
    private readonly pbc::RepeatedField<global::Base.Payload> payload_ = new pbc::RepeatedField<global::Base.Payload>();
    public pbc::RepeatedField<global::Base.Payload> Payload {
      get { return payload_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetChannelInfoRes);
    }

    public bool Equals(GetChannelInfoRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResultCode != other.ResultCode) return false;
      if(!payload_.Equals(other.payload_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ResultCode != 0) hash ^= ResultCode.GetHashCode();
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
      payload_.WriteTo(output, _repeated_payload_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (ResultCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultCode);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      return size;
    }

    public void MergeFrom(GetChannelInfoRes other) {
      if (other == null) {
        return;
      }
      if (other.ResultCode != 0) {
        ResultCode = other.ResultCode;
      }
      // Appends other's payloads; a zero result code in other does not reset a non-zero one here.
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
            // Assigned through a plain cast, so unnamed enum values survive a round trip.
            resultCode_ = (global::Base.ResultCode) input.ReadEnum();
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
