/*
 * Holds a cost definition as a protobuf message: an integer Id plus a repeated list of
 * ObjectKeyCount entries, with unrecognised fields kept in an UnknownFieldSet so they survive a
 * read and rewrite. Parsing goes through Parser into MergeFrom(CodedInputStream), which dispatches
 * on wire tags. WriteTo and CalculateSize walk the same fields in the same order, so a change to
 * one must be mirrored in the other. Equals and GetHashCode must also cover any new field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class CostConfig : pb::IMessage<CostConfig> {
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfig() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfig(CostConfig other) : this() {
    // The copy clones the list and the unknown fields instead of sharing them, so edits to the
    // copy's List do not appear in the original.
    id_ = other.id_;
    list_ = other.list_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CostConfig Clone() {
    return new CostConfig(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private int id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "list" field.</summary>
  public const int ListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. Each list
  /// entry is written and read as its own tagged sub-message.
  /// </summary>
  private static readonly pb::FieldCodec<global::ObjectKeyCount> _repeated_list_codec
      = pb::FieldCodec.ForMessage(18, global::ObjectKeyCount.Parser);
  private readonly pbc::RepeatedField<global::ObjectKeyCount> list_ = new pbc::RepeatedField<global::ObjectKeyCount>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ObjectKeyCount> List {
    get { return list_; }
  }

  public const int EmptyCostId =1;
  /// <summary>
  /// 查找需要消耗的第一种道具
  /// </summary>
  public ObjectKeyCount FirstCost{
    get { 
        return this.List[0];
    }
  }

  private static readonly pb::MessageParser<CostConfig> _parser = new pb::MessageParser<CostConfig>(() => new CostConfig());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CostConfig> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CostConfigReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CostConfig);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CostConfig other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if(!list_.Equals(other.list_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Id is mixed in only when non-zero, matching WriteTo, which treats 0 as the unset default.
    if (Id != 0) hash ^= Id.GetHashCode();
    hash ^= list_.GetHashCode();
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
    if (Id != 0) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8. An Id of 0 writes nothing at
      // all.
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    list_.WriteTo(output, _repeated_list_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0) {
      // One byte for tag 8 plus the varint length of Id. For Id = 300 that is 1 + 2 = 3 bytes, and
      // a negative Id takes 1 + 10.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    size += list_.CalculateSize(_repeated_list_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CostConfig other) {
    if (other == null) {
      return;
    }
    if (other.Id != 0) {
      Id = other.Id;
    }
    // Merging appends the other message's entries instead of replacing them. Id is overwritten
    // only when the other Id is non-zero, so a merge never resets Id to 0.
    list_.Add(other.list_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Tags other than 8 and 18 go
    // to the unknown field set, so WriteTo emits them again unchanged.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Id = input.ReadInt32();
          break;
        }
        case 18: {
          list_.AddEntriesFrom(input, _repeated_list_codec);
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
