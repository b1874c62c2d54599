#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResRankList : pb::IMessage<ResRankList>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResRankList> _parser = new pb::MessageParser<ResRankList>(() => new ResRankList());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResRankList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRankList() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRankList(ResRankList other) : this() {
      rankType_ = other.rankType_;
      mine_ = other.mine_ != null ? other.mine_.Clone() : null;
      myBest_ = other.myBest_ != null ? other.myBest_.Clone() : null;
      items_ = other.items_.Clone();
      nearMeItems_ = other.nearMeItems_.Clone();
      nextRefreshTime_ = other.nextRefreshTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRankList Clone() {
      return new ResRankList(this);
    }

    /// <summary>Field number for the "rankType" field.</summary>
    public const int RankTypeFieldNumber = 1;
    private int rankType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int RankType {
      get { return rankType_; }
      set {
        rankType_ = value;
      }
    }

    /// <summary>Field number for the "mine" field.</summary>
    public const int MineFieldNumber = 2;
    private global::Protobuf.RankData mine_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.RankData Mine {
      get { return mine_; }
      set {
        mine_ = value;
      }
    }

    /// <summary>Field number for the "myBest" field.</summary>
    public const int MyBestFieldNumber = 3;
    private global::Protobuf.RankData myBest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.RankData MyBest {
      get { return myBest_; }
      set {
        myBest_ = value;
      }
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Protobuf.RankItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(34, global::Protobuf.RankItem.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.RankItem> items_ = new pbc::RepeatedField<global::Protobuf.RankItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.RankItem> Items {
      get { return items_; }
    }

    /// <summary>Field number for the "nearMeItems" field.</summary>
    public const int NearMeItemsFieldNumber = 5;
    private static readonly pb::FieldCodec<global::Protobuf.RankItem> _repeated_nearMeItems_codec
        = pb::FieldCodec.ForMessage(42, global::Protobuf.RankItem.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.RankItem> nearMeItems_ = new pbc::RepeatedField<global::Protobuf.RankItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.RankItem> NearMeItems {
      get { return nearMeItems_; }
    }

    /// <summary>Field number for the "nextRefreshTime" field.</summary>
    public const int NextRefreshTimeFieldNumber = 6;
    private long nextRefreshTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long NextRefreshTime {
      get { return nextRefreshTime_; }
      set {
        nextRefreshTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResRankList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResRankList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RankType != other.RankType) return false;
      if (!object.Equals(Mine, other.Mine)) return false;
      if (!object.Equals(MyBest, other.MyBest)) return false;
      if(!items_.Equals(other.items_)) return false;
      if(!nearMeItems_.Equals(other.nearMeItems_)) return false;
      if (NextRefreshTime != other.NextRefreshTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (RankType != 0) hash ^= RankType.GetHashCode();
      if (mine_ != null) hash ^= Mine.GetHashCode();
      if (myBest_ != null) hash ^= MyBest.GetHashCode();
      hash ^= items_.GetHashCode();
      hash ^= nearMeItems_.GetHashCode();
      if (NextRefreshTime != 0L) hash ^= NextRefreshTime.GetHashCode();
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
      if (RankType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RankType);
      }
      if (mine_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Mine);
      }
      if (myBest_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MyBest);
      }
      items_.WriteTo(output, _repeated_items_codec);
      nearMeItems_.WriteTo(output, _repeated_nearMeItems_codec);
      if (NextRefreshTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(NextRefreshTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RankType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RankType);
      }
      if (mine_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Mine);
      }
      if (myBest_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MyBest);
      }
      items_.WriteTo(ref output, _repeated_items_codec);
      nearMeItems_.WriteTo(ref output, _repeated_nearMeItems_codec);
      if (NextRefreshTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(NextRefreshTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RankType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankType);
      }
      if (mine_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mine);
      }
      if (myBest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyBest);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      size += nearMeItems_.CalculateSize(_repeated_nearMeItems_codec);
      if (NextRefreshTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextRefreshTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResRankList other) {
      if (other == null) {
        return;
      }
      if (other.RankType != 0) {
        RankType = other.RankType;
      }
      if (other.mine_ != null) {
        if (mine_ == null) {
          Mine = new global::Protobuf.RankData();
        }
        Mine.MergeFrom(other.Mine);
      }
      if (other.myBest_ != null) {
        if (myBest_ == null) {
          MyBest = new global::Protobuf.RankData();
        }
        MyBest.MergeFrom(other.MyBest);
      }
      items_.Add(other.items_);
      nearMeItems_.Add(other.nearMeItems_);
      if (other.NextRefreshTime != 0L) {
        NextRefreshTime = other.NextRefreshTime;
      }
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
            RankType = input.ReadInt32();
            break;
          }
          case 18: {
            if (mine_ == null) {
              Mine = new global::Protobuf.RankData();
            }
            input.ReadMessage(Mine);
            break;
          }
          case 26: {
            if (myBest_ == null) {
              MyBest = new global::Protobuf.RankData();
            }
            input.ReadMessage(MyBest);
            break;
          }
          case 34: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
          case 42: {
            nearMeItems_.AddEntriesFrom(input, _repeated_nearMeItems_codec);
            break;
          }
          case 48: {
            NextRefreshTime = input.ReadInt64();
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
            RankType = input.ReadInt32();
            break;
          }
          case 18: {
            if (mine_ == null) {
              Mine = new global::Protobuf.RankData();
            }
            input.ReadMessage(Mine);
            break;
          }
          case 26: {
            if (myBest_ == null) {
              MyBest = new global::Protobuf.RankData();
            }
            input.ReadMessage(MyBest);
            break;
          }
          case 34: {
            items_.AddEntriesFrom(ref input, _repeated_items_codec);
            break;
          }
          case 42: {
            nearMeItems_.AddEntriesFrom(ref input, _repeated_nearMeItems_codec);
            break;
          }
          case 48: {
            NextRefreshTime = input.ReadInt64();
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
