/*
 * Declares Ping and Pong, two protobuf messages with identical empty shapes that differ only in
 * their slots, 5 and 6, in BaseReflection's descriptor list. Within each type every instance
 * equals every other, hashes to 1 and encodes to zero bytes, so the encoded content of a Ping
 * cannot be told apart from that of a Pong. Parsing reads any fields present and discards them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Base {

  /// <summary>
  /// Keep-alive messages; neither has a field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Ping : pb::IMessage<Ping> {
    private static readonly pb::MessageParser<Ping> _parser = new pb::MessageParser<Ping>(() => new Ping());
    public static pb::MessageParser<Ping> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 5 ties Ping to its schema; Pong uses 6, and swapping them would swap the names
      // that reflection and JSON output report.
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Ping() {
    }

    public Ping(Ping other) : this() {
    }

    public Ping Clone() {
      return new Ping(this);
    }

    public override bool Equals(object other) {
      return Equals(other as Ping);
    }

    public bool Equals(Ping other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields to compare, any two non-null Pings are equal.
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, so an encoded Ping is zero bytes long, matching the 0 that CalculateSize
    /// returns.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Ping other) {
      if (other == null) {
        return;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is skipped, so a Ping parses from bytes carrying any fields, including
            // those of another message type.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Pong : pb::IMessage<Pong> {
    private static readonly pb::MessageParser<Pong> _parser = new pb::MessageParser<Pong>(() => new Pong());
    public static pb::MessageParser<Pong> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Base.BaseReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Pong() {
    }

    public Pong(Pong other) : this() {
    }

    public Pong Clone() {
      return new Pong(this);
    }

    public override bool Equals(object other) {
      return Equals(other as Pong);
    }

    public bool Equals(Pong other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any two non-null Pongs are equal, since there is nothing to compare.
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Like Ping, encodes to zero bytes, so the bytes of a Pong are identical to those of a Ping.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Pong other) {
      if (other == null) {
        return;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any fields present are read past and dropped, so none of them are kept for later
            // serialization.
            input.SkipLastField();
            break;
        }
      }
    }

  }

}

#endregion Designer generated code
