#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResExhibitionInfo : pb::IMessage<ResExhibitionInfo>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResExhibitionInfo> _parser = new pb::MessageParser<ResExhibitionInfo>(() => new ResExhibitionInfo());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResExhibitionInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfo(ResExhibitionInfo other) : this() {
      exhibitionId_ = other.exhibitionId_;
      unlock_ = other.unlock_;
      items_ = other.items_.Clone();
      extraItems_ = other.extraItems_.Clone();
      rewardCollected_ = other.rewardCollected_;
      roomRewardCollected_ = other.roomRewardCollected_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfo Clone() {
      return new ResExhibitionInfo(this);
    }

    /// <summary>Field number for the "exhibitionId" field.</summary>
    public const int ExhibitionIdFieldNumber = 1;
    private int exhibitionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ExhibitionId {
      get { return exhibitionId_; }
      set {
        exhibitionId_ = value;
      }
    }

    /// <summary>Field number for the "unlock" field.</summary>
    public const int UnlockFieldNumber = 2;
    private bool unlock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Unlock {
      get { return unlock_; }
      set {
        unlock_ = value;
      }
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Protobuf.ExhibitionItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(26, global::Protobuf.ExhibitionItem.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.ExhibitionItem> items_ = new pbc::RepeatedField<global::Protobuf.ExhibitionItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.ExhibitionItem> Items {
      get { return items_; }
    }

    /// <summary>Field number for the "extraItems" field.</summary>
    public const int ExtraItemsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Protobuf.ExhibitionExtraItem> _repeated_extraItems_codec
        = pb::FieldCodec.ForMessage(34, global::Protobuf.ExhibitionExtraItem.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.ExhibitionExtraItem> extraItems_ = new pbc::RepeatedField<global::Protobuf.ExhibitionExtraItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.ExhibitionExtraItem> ExtraItems {
      get { return extraItems_; }
    }

    /// <summary>Field number for the "rewardCollected" field.</summary>
    public const int RewardCollectedFieldNumber = 5;
    private bool rewardCollected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool RewardCollected {
      get { return rewardCollected_; }
      set {
        rewardCollected_ = value;
      }
    }

    /// <summary>Field number for the "roomRewardCollected" field.</summary>
    public const int RoomRewardCollectedFieldNumber = 6;
    private static readonly pb::FieldCodec<int> _repeated_roomRewardCollected_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> roomRewardCollected_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> RoomRewardCollected {
      get { return roomRewardCollected_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResExhibitionInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResExhibitionInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ExhibitionId != other.ExhibitionId) return false;
      if (Unlock != other.Unlock) return false;
      if(!items_.Equals(other.items_)) return false;
      if(!extraItems_.Equals(other.extraItems_)) return false;
      if (RewardCollected != other.RewardCollected) return false;
      if(!roomRewardCollected_.Equals(other.roomRewardCollected_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (ExhibitionId != 0) hash ^= ExhibitionId.GetHashCode();
      if (Unlock != false) hash ^= Unlock.GetHashCode();
      hash ^= items_.GetHashCode();
      hash ^= extraItems_.GetHashCode();
      if (RewardCollected != false) hash ^= RewardCollected.GetHashCode();
      hash ^= roomRewardCollected_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (ExhibitionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ExhibitionId);
      }
      if (Unlock != false) {
        output.WriteRawTag(16);
        output.WriteBool(Unlock);
      }
      items_.WriteTo(output, _repeated_items_codec);
      extraItems_.WriteTo(output, _repeated_extraItems_codec);
      if (RewardCollected != false) {
        output.WriteRawTag(40);
        output.WriteBool(RewardCollected);
      }
      roomRewardCollected_.WriteTo(output, _repeated_roomRewardCollected_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (ExhibitionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ExhibitionId);
      }
      if (Unlock != false) {
        output.WriteRawTag(16);
        output.WriteBool(Unlock);
      }
      items_.WriteTo(ref output, _repeated_items_codec);
      extraItems_.WriteTo(ref output, _repeated_extraItems_codec);
      if (RewardCollected != false) {
        output.WriteRawTag(40);
        output.WriteBool(RewardCollected);
      }
      roomRewardCollected_.WriteTo(ref output, _repeated_roomRewardCollected_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ExhibitionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExhibitionId);
      }
      if (Unlock != false) {
        size += 1 + 1;
      }
      size += items_.CalculateSize(_repeated_items_codec);
      size += extraItems_.CalculateSize(_repeated_extraItems_codec);
      if (RewardCollected != false) {
        size += 1 + 1;
      }
      size += roomRewardCollected_.CalculateSize(_repeated_roomRewardCollected_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResExhibitionInfo other) {
      if (other == null) {
        return;
      }
      if (other.ExhibitionId != 0) {
        ExhibitionId = other.ExhibitionId;
      }
      if (other.Unlock != false) {
        Unlock = other.Unlock;
      }
      items_.Add(other.items_);
      extraItems_.Add(other.extraItems_);
      if (other.RewardCollected != false) {
        RewardCollected = other.RewardCollected;
      }
      roomRewardCollected_.Add(other.roomRewardCollected_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ExhibitionId = input.ReadInt32();
            break;
          }
          case 16: {
            Unlock = input.ReadBool();
            break;
          }
          case 26: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
          case 34: {
            extraItems_.AddEntriesFrom(input, _repeated_extraItems_codec);
            break;
          }
          case 40: {
            RewardCollected = input.ReadBool();
            break;
          }
          case 50:
          case 48: {
            roomRewardCollected_.AddEntriesFrom(input, _repeated_roomRewardCollected_codec);
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            ExhibitionId = input.ReadInt32();
            break;
          }
          case 16: {
            Unlock = input.ReadBool();
            break;
          }
          case 26: {
            items_.AddEntriesFrom(ref input, _repeated_items_codec);
            break;
          }
          case 34: {
            extraItems_.AddEntriesFrom(ref input, _repeated_extraItems_codec);
            break;
          }
          case 40: {
            RewardCollected = input.ReadBool();
            break;
          }
          case 50:
          case 48: {
            roomRewardCollected_.AddEntriesFrom(ref input, _repeated_roomRewardCollected_codec);
            break;
          }
        }
      }
    }
    #endif

  }

  #endregion

}

#endregion Designer generated code
