/*
 * Pairs an object's key with a count as a protocol buffer message: field 1 is the string key, and
 * field 2 is the count, carried as a fixed 64-bit double. Parser and MergeFrom(CodedInputStream)
 * read it, and WriteTo and CalculateSize write it, both leaving out an empty key and a zero count.
 * Unknown fields read along the way are kept, written back, and counted in equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// A number of one object (resource, item), by its key.
/// </summary>
public sealed partial class ObjectKeyCount : pb::IMessage<ObjectKeyCount> {
  private static readonly pb::MessageParser<ObjectKeyCount> _parser = new pb::MessageParser<ObjectKeyCount>(() => new ObjectKeyCount());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ObjectKeyCount> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0: the first message in the ObjectConfig.proto descriptor, following the order set in
    // ObjectConfigReflection.
    get { return global::ObjectConfigReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectKeyCount() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectKeyCount(ObjectKeyCount other) : this() {
    key_ = other.key_;
    // A double is a value type and strings are immutable, so a plain copy is enough.
    count_ = other.count_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectKeyCount Clone() {
    return new ObjectKeyCount(this);
  }

  /// <summary>Field number for the "key" field.</summary>
  public const int KeyFieldNumber = 1;
  private string key_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Key {
    get { return key_; }
    set {
      // Null is refused with an ArgumentNullException; the empty key stands for unset.
      key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "count" field.</summary>
  public const int CountFieldNumber = 2;
  /// <summary>
  /// Defaults to 0, which also counts as unset, so a zero count is never written.
  /// </summary>
  private double count_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Count {
    get { return count_; }
    set {
      count_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ObjectKeyCount);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ObjectKeyCount other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Key != other.Key) return false;
    // Compares the raw bits, so a NaN equals a NaN with the same bits, while 0.0 and -0.0 count as
    // different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Count, other.Count)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Key.Length != 0) hash ^= Key.GetHashCode();
    // Uses the same bitwise comparer as Equals, which keeps hash and equality consistent.
    if (Count != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Count);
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
    if (Key.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Key);
    }
    // -0.0 compares equal to 0 here, so it is not written either and reads back as 0.
    if (Count != 0D) {
      // Tag 17 = (2 << 3) | 1: field 2 with wire type 1, a fixed eight-byte value.
      output.WriteRawTag(17);
      output.WriteDouble(Count);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Key.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
    }
    if (Count != 0D) {
      // One tag byte plus the fixed eight bytes of a double, whatever its value.
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ObjectKeyCount other) {
    if (other == null) {
      return;
    }
    if (other.Key.Length != 0) {
      Key = other.Key;
    }
    // A zero count in other leaves this message's count unchanged.
    if (other.Count != 0D) {
      Count = other.Count;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which stops the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are kept, so serializing again preserves them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          Key = input.ReadString();
          break;
        }
        case 17: {
          // Reads the eight little-endian bytes back into a double.
          Count = input.ReadDouble();
          break;
        }
      }
    }
  }
}

#endregion

#endregion Designer generated code
