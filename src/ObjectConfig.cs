/*
 * Holds an object's key, type and icon name as a protocol buffer message with three string fields
 * (numbers 1, 2 and 3), plus any unknown fields met while parsing. Parser builds an empty instance
 * and fills it through MergeFrom(CodedInputStream), while WriteTo and CalculateSize must agree
 * field for field, since both skip empty strings. Equality and hashing cover the three fields and
 * the unknown ones. FullUrl derives a FairyGUI URL from Icon and stays outside the wire format.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// An object of the game: its key, its type ("resource", ...) and the name of its icon in the
/// CommonUI package.
/// </summary>
public sealed partial class ObjectConfig : pb::IMessage<ObjectConfig> {
  /// <summary>
  /// Parser makes an empty ObjectConfig with this factory and then fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ObjectConfig> _parser = new pb::MessageParser<ObjectConfig>(() => new ObjectConfig());
  /// <summary>
  /// Holds fields read under tags this class does not know, so that WriteTo can emit them again;
  /// stays null until one appears.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ObjectConfig> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 because the descriptor lists ObjectKeyCount first and ObjectConfig second; this
    // order must match ObjectConfigReflection.
    get { return global::ObjectConfigReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectConfig() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectConfig(ObjectConfig other) : this() {
    // Strings are immutable, so copying the references is enough; only the unknown field set needs
    // its own clone.
    key_ = other.key_;
    type_ = other.type_;
    icon_ = other.icon_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObjectConfig Clone() {
    return new ObjectConfig(this);
  }

  /// <summary>Field number for the "key" field.</summary>
  public const int KeyFieldNumber = 1;
  private string key_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Key {
    get { return key_; }
    set {
      // Null is refused with an ArgumentNullException; the empty string is what stands for unset.
      key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 2;
  private string type_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Type {
    get { return type_; }
    set {
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "icon" field.</summary>
  public const int IconFieldNumber = 3;
  private string icon_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Icon {
    get { return icon_; }
    set {
      icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// The icon's URL for a loader. Not a protobuf field.
  /// </summary>
  public string FullUrl {
    get { return "ui://CommonUI/" + Icon; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ObjectConfig);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ObjectConfig other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Key != other.Key) return false;
    if (Type != other.Type) return false;
    if (Icon != other.Icon) return false;
    // Two messages with equal fields still differ when one carries unknown fields that the other
    // lacks.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Empty fields leave the hash unchanged, matching their treatment as unset; XOR makes the
    // result independent of field order.
    int hash = 1;
    if (Key.Length != 0) hash ^= Key.GetHashCode();
    if (Type.Length != 0) hash ^= Type.GetHashCode();
    if (Icon.Length != 0) hash ^= Icon.GetHashCode();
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
    // Empty strings are not written at all, so a message with all fields empty serializes to zero
    // bytes.
    if (Key.Length != 0) {
      // A tag is the field number shifted left three bits, joined with wire type 2
      // (length-delimited): (1 << 3) | 2 = 10, then 18 for field 2 and 26 for field 3.
      output.WriteRawTag(10);
      output.WriteString(Key);
    }
    if (Type.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Type);
    }
    if (Icon.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Icon);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, and CalculateSize has to count them as
      // well.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Key.Length != 0) {
      // One byte for the tag (every tag here is below 128) plus the string's length prefix and
      // UTF-8 bytes; this must equal what WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
    }
    if (Type.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (Icon.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ObjectConfig other) {
    if (other == null) {
      return;
    }
    // Only non-empty fields overwrite, so a merge can never clear a field back to empty.
    if (other.Key.Length != 0) {
      Key = other.Key;
    }
    if (other.Type.Length != 0) {
      Type = other.Type;
    }
    if (other.Icon.Length != 0) {
      Icon = other.Icon;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are stored rather than dropped, so serializing again keeps them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // When a tag repeats, the later value overwrites the earlier one.
          Key = input.ReadString();
          break;
        }
        case 18: {
          Type = input.ReadString();
          break;
        }
        case 26: {
          Icon = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

#endregion Designer generated code
