/*
 * A protocol buffers message holding one map from int keys to CostConfig messages, as field 1.
 * Parsing reads tags from a coded stream: tag 10 entries go into the map, and any other tag is
 * kept in the unknown field set so that WriteTo writes it back out. Equals, GetHashCode, Clone and
 * MergeFrom each cover both the map and the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class CostConfigRoot : pb::IMessage<CostConfigRoot> {
  private static readonly pb::MessageParser<CostConfigRoot> _parser = new pb::MessageParser<CostConfigRoot>(() => new CostConfigRoot());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CostConfigRoot> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The second message type declared in CostConfigReflection's file descriptor; the index must
    // follow the order of messages in that file.
    get { return global::CostConfigReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfigRoot() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfigRoot(CostConfigRoot other) : this() {
    // Clone builds its copy through this constructor, taking both the map and the unknown fields
    // from other.
    config_ = other.config_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfigRoot Clone() {
    return new CostConfigRoot(this);
  }

  /// <summary>Field number for the "config" field.</summary>
  public const int ConfigFieldNumber = 1;
  /// <summary>
  /// Each map entry is a nested message. The key is field 1 as a varint, so its tag is 1&lt;&lt;3|0
  /// = 8. The value is field 2, length-delimited, so its tag is 2&lt;&lt;3|2 = 18. The entry itself
  /// travels as field 1, length-delimited, with tag 1&lt;&lt;3|2 = 10.
  /// </summary>
  private static readonly pbc::MapField<int, global::CostConfig>.Codec _map_config_codec
      = new pbc::MapField<int, global::CostConfig>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForMessage(18, global::CostConfig.Parser), 10);
  private readonly pbc::MapField<int, global::CostConfig> config_ = new pbc::MapField<int, global::CostConfig>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::MapField<int, global::CostConfig> Config {
    get { return config_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CostConfigRoot);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CostConfigRoot other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!Config.Equals(other.Config)) return false;
    // The static object.Equals treats two null unknown-field sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the map hash, then the unknown-field hash only when such fields were
    // kept.
    int hash = 1;
    hash ^= Config.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Unknown fields are written after the map, so fields this schema does not know survive a read
    // and a write.
    config_.WriteTo(output, _map_config_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Must count exactly what WriteTo emits, since writers size the buffer from it.
    size += config_.CalculateSize(_map_config_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CostConfigRoot other) {
    if (other == null) {
      return;
    }
    // Map merging overwrites entries of this map that have the same key as entries in other.
    config_.MergeFrom(other.config_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag gives 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Reads one length-delimited entry with the codec and adds its key and CostConfig to the
          // map.
          config_.AddEntriesFrom(input, _map_config_codec);
          break;
        }
      }
    }
  }
}

#endregion

#endregion Designer generated code
