#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResExhibitionInfoList : pb::IMessage<ResExhibitionInfoList>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResExhibitionInfoList> _parser = new pb::MessageParser<ResExhibitionInfoList>(() => new ResExhibitionInfoList());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResExhibitionInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfoList() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfoList(ResExhibitionInfoList other) : this() {
      newestExhibitionId_ = other.newestExhibitionId_;
      exhibitions_ = other.exhibitions_.Clone();
      roomRewardCollected_ = other.roomRewardCollected_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResExhibitionInfoList Clone() {
      return new ResExhibitionInfoList(this);
    }

    /// <summary>Field number for the "newestExhibitionId" field.</summary>
    public const int NewestExhibitionIdFieldNumber = 1;
    private int newestExhibitionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int NewestExhibitionId {
      get { return newestExhibitionId_; }
      set {
        newestExhibitionId_ = value;
      }
    }

    /// <summary>Field number for the "exhibitions" field.</summary>
    public const int ExhibitionsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Protobuf.ResExhibitionInfo> _repeated_exhibitions_codec
        = pb::FieldCodec.ForMessage(18, global::Protobuf.ResExhibitionInfo.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.ResExhibitionInfo> exhibitions_ = new pbc::RepeatedField<global::Protobuf.ResExhibitionInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.ResExhibitionInfo> Exhibitions {
      get { return exhibitions_; }
    }

    /// <summary>Field number for the "roomRewardCollected" field.</summary>
    public const int RoomRewardCollectedFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_roomRewardCollected_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> roomRewardCollected_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> RoomRewardCollected {
      get { return roomRewardCollected_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResExhibitionInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResExhibitionInfoList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NewestExhibitionId != other.NewestExhibitionId) return false;
      if(!exhibitions_.Equals(other.exhibitions_)) return false;
      if(!roomRewardCollected_.Equals(other.roomRewardCollected_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (NewestExhibitionId != 0) hash ^= NewestExhibitionId.GetHashCode();
      hash ^= exhibitions_.GetHashCode();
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
      if (NewestExhibitionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(NewestExhibitionId);
      }
      exhibitions_.WriteTo(output, _repeated_exhibitions_codec);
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
      if (NewestExhibitionId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(NewestExhibitionId);
      }
      exhibitions_.WriteTo(ref output, _repeated_exhibitions_codec);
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
      if (NewestExhibitionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewestExhibitionId);
      }
      size += exhibitions_.CalculateSize(_repeated_exhibitions_codec);
      size += roomRewardCollected_.CalculateSize(_repeated_roomRewardCollected_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResExhibitionInfoList other) {
      if (other == null) {
        return;
      }
      if (other.NewestExhibitionId != 0) {
        NewestExhibitionId = other.NewestExhibitionId;
      }
      exhibitions_.Add(other.exhibitions_);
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
            NewestExhibitionId = input.ReadInt32();
            break;
          }
          case 18: {
            exhibitions_.AddEntriesFrom(input, _repeated_exhibitions_codec);
            break;
          }
          case 26:
          case 24: {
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
            NewestExhibitionId = input.ReadInt32();
            break;
          }
          case 18: {
            exhibitions_.AddEntriesFrom(ref input, _repeated_exhibitions_codec);
            break;
          }
          case 26:
          case 24: {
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
