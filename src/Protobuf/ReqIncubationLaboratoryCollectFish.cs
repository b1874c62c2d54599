/*
 * Request message with no declared fields. Parsing sends every incoming tag into an unknown-field
 * set, and writing, sizing, merging, hashing and equality act on that set alone. An instance that
 * has read nothing therefore serializes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {
#region Messages
/// <summary>
/// 领取培养仓鱼
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ReqIncubationLaboratoryCollectFish : pb::IMessage<ReqIncubationLaboratoryCollectFish>
{
  /// <summary>
  /// Built once and shared; its factory supplies the empty instance that parsing then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ReqIncubationLaboratoryCollectFish> _parser = new pb::MessageParser<ReqIncubationLaboratoryCollectFish>(() => new ReqIncubationLaboratoryCollectFish());
  /// <summary>
  /// The only state the message holds, since it declares no fields; it stays null until a tag
  /// arrives, so each method checks for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReqIncubationLaboratoryCollectFish> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks the descriptor by its position in the shared request descriptor's message list, so
    // this index has to match that list.
    get { return global::Protobuf.RequestReflection.Descriptor.MessageTypes[50]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryCollectFish() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryCollectFish(ReqIncubationLaboratoryCollectFish other) : this() {
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryCollectFish Clone() {
    return new ReqIncubationLaboratoryCollectFish(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReqIncubationLaboratoryCollectFish);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReqIncubationLaboratoryCollectFish other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no declared fields, equality rests on the unknown sets alone; the static Equals counts
    // two null sets as equal, so two empty instances compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Folds in the unknown set only when present, so every empty instance hashes to 1, which
    // agrees with the equality above.
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Only unknown fields add bytes, so an instance that never read any reports size 0 and WriteTo
    // writes nothing.
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReqIncubationLaboratoryCollectFish other) {
    if (other == null) {
      return;
    }
    // A null other is ignored; otherwise the other's unknown fields are added into this set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; every tag takes the default branch,
    // so the whole payload lands in the unknown set and WriteTo emits it again.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
