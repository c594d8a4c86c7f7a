/*
 * Holds a message made of a room id, a game id and a list of Payload entries, and converts it to
 * and from the protobuf wire format. Parser builds an empty instance and
 * MergeFrom(CodedInputStream) fills it. WriteTo and CalculateSize walk the same three fields in
 * field-number order, and both skip empty strings, so the computed size matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// 방생성 요청
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CreateRoomReq : pb::IMessage<CreateRoomReq> {
    /// <summary>
    /// The factory lambda gives each parse a fresh instance, so parsed messages never share state
    /// with one another.
    /// </summary>
    private static readonly pb::MessageParser<CreateRoomReq> _parser = new pb::MessageParser<CreateRoomReq>(() => new CreateRoomReq());
    public static pb::MessageParser<CreateRoomReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public CreateRoomReq() {
    }

    /// <summary>
    /// Strings are immutable and can be shared as they are. The Payload list is cloned, so adding
    /// to or removing from either copy leaves the other unchanged.
    /// </summary>
    public CreateRoomReq(CreateRoomReq other) : this() {
      roomId_ = other.roomId_;
      payload_ = other.payload_.Clone();
      gameId_ = other.gameId_;
    }

    public CreateRoomReq Clone() {
      return new CreateRoomReq(this);
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int RoomIdFieldNumber = 1;
    private string roomId_ = "";
    public string RoomId {
      get { return roomId_; }
      set {
        // CheckNotNull rejects null with an ArgumentNullException, which leaves the empty string
        // as the unset value that WriteTo omits.
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited), since (2 &lt;&lt; 3) | 2 = 18. Each
    /// Payload is written as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Base.Payload> _repeated_payload_codec
        = pb::FieldCodec.ForMessage(18, global::Base.Payload.Parser);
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

    public override bool Equals(object other) {
      return Equals(other as CreateRoomReq);
    }

    public bool Equals(CreateRoomReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RoomId != other.RoomId) return false;
      if(!payload_.Equals(other.payload_)) return false;
      if (GameId != other.GameId) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Empty strings add nothing to the hash, following the same default-means-absent rule as
      // WriteTo, and two Equal messages still hash alike.
      if (RoomId.Length != 0) hash ^= RoomId.GetHashCode();
      hash ^= payload_.GetHashCode();
      if (GameId.Length != 0) hash ^= GameId.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2, a length-delimited field 1. With RoomId "ab" this writes 10, then
      // the length 2, then the two UTF-8 bytes.
      if (RoomId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoomId);
      }
      payload_.WriteTo(output, _repeated_payload_codec);
      if (GameId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GameId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoomId.Length != 0) {
        // The 1 counts the single-byte tag, and ComputeStringSize adds the length prefix, so "ab"
        // costs 1 + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomId);
      }
      size += payload_.CalculateSize(_repeated_payload_codec);
      if (GameId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameId);
      }
      return size;
    }

    public void MergeFrom(CreateRoomReq other) {
      if (other == null) {
        return;
      }
      if (other.RoomId.Length != 0) {
        RoomId = other.RoomId;
      }
      // Payload entries are appended rather than replaced, so merging the same source twice
      // duplicates them. Non-empty strings from other overwrite the current ones.
      payload_.Add(other.payload_);
      if (other.GameId.Length != 0) {
        GameId = other.GameId;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. Any other tag, including a known field sent with a
      // different wire type, falls to default and is skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once in the input, the last value read wins.
            RoomId = input.ReadString();
            break;
          }
          case 18: {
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

}

#endregion Designer generated code
