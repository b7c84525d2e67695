/*
 * Builds the descriptor of ObjectConfig.proto once, in the static constructor, from embedded
 * serialized bytes, and links each message in it to its C# class, parser and property names.
 * ObjectKeyCount and ObjectConfig read their Descriptor from here by index.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from ObjectConfig.proto</summary>
public static partial class ObjectConfigReflection {

  #region Descriptor
  /// <summary>File descriptor for ObjectConfig.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static ObjectConfigReflection() {
    // The Base64 text decodes to the serialized file descriptor, which has to stay in step with
    // the fields of both classes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChJPYmplY3RDb25maWcucHJvdG8iLAoOT2JqZWN0S2V5Q291bnQSCwoDa2V5",
          "GAEgASgJEg0KBWNvdW50GAIgASgBIjcKDE9iamVjdENvbmZpZxILCgNrZXkY",
          "ASABKAkSDAoEdHlwZRgCIAEoCRIMCgRpY29uGAMgASgJYgZwcm90bzM="));
    // The file has no dependencies; the order of the type infos fixes the MessageTypes indexes: 0
    // for ObjectKeyCount and 1 for ObjectConfig.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ObjectKeyCount), global::ObjectKeyCount.Parser, new[]{ "Key", "Count" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ObjectConfig), global::ObjectConfig.Parser, new[]{ "Key", "Type", "Icon" }, null, null, null)
        }));
  }
  #endregion

}

#endregion Designer generated code
