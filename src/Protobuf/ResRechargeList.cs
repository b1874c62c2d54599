#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResRechargeList : pb::IMessage<ResRechargeList>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResRechargeList> _parser = new pb::MessageParser<ResRechargeList>(() => new ResRechargeList());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResRechargeList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRechargeList() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRechargeList(ResRechargeList other) : this() {
      totalRecharge_ = other.totalRecharge_;
      unBuyList_ = other.unBuyList_.Clone();
      goods_ = other.goods_.Clone();
      undeliveredOrders_ = other.undeliveredOrders_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResRechargeList Clone() {
      return new ResRechargeList(this);
    }

    /// <summary>Field number for the "totalRecharge" field.</summary>
    public const int TotalRechargeFieldNumber = 1;
    private int totalRecharge_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TotalRecharge {
      get { return totalRecharge_; }
      set {
        totalRecharge_ = value;
      }
    }

    /// <summary>Field number for the "unBuyList" field.</summary>
    public const int UnBuyListFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_unBuyList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> unBuyList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> UnBuyList {
      get { return unBuyList_; }
    }

    /// <summary>Field number for the "goods" field.</summary>
    public const int GoodsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Protobuf.RechargeGood> _repeated_goods_codec
        = pb::FieldCodec.ForMessage(26, global::Protobuf.RechargeGood.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.RechargeGood> goods_ = new pbc::RepeatedField<global::Protobuf.RechargeGood>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.RechargeGood> Goods {
      get { return goods_; }
    }

    /// <summary>Field number for the "undeliveredOrders" field.</summary>
    public const int UndeliveredOrdersFieldNumber = 4;
    private static readonly pb::FieldCodec<string> _repeated_undeliveredOrders_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> undeliveredOrders_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> UndeliveredOrders {
      get { return undeliveredOrders_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResRechargeList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResRechargeList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TotalRecharge != other.TotalRecharge) return false;
      if(!unBuyList_.Equals(other.unBuyList_)) return false;
      if(!goods_.Equals(other.goods_)) return false;
      if(!undeliveredOrders_.Equals(other.undeliveredOrders_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (TotalRecharge != 0) hash ^= TotalRecharge.GetHashCode();
      hash ^= unBuyList_.GetHashCode();
      hash ^= goods_.GetHashCode();
      hash ^= undeliveredOrders_.GetHashCode();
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
      if (TotalRecharge != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TotalRecharge);
      }
      unBuyList_.WriteTo(output, _repeated_unBuyList_codec);
      goods_.WriteTo(output, _repeated_goods_codec);
      undeliveredOrders_.WriteTo(output, _repeated_undeliveredOrders_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (TotalRecharge != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TotalRecharge);
      }
      unBuyList_.WriteTo(ref output, _repeated_unBuyList_codec);
      goods_.WriteTo(ref output, _repeated_goods_codec);
      undeliveredOrders_.WriteTo(ref output, _repeated_undeliveredOrders_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (TotalRecharge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalRecharge);
      }
      size += unBuyList_.CalculateSize(_repeated_unBuyList_codec);
      size += goods_.CalculateSize(_repeated_goods_codec);
      size += undeliveredOrders_.CalculateSize(_repeated_undeliveredOrders_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResRechargeList other) {
      if (other == null) {
        return;
      }
      if (other.TotalRecharge != 0) {
        TotalRecharge = other.TotalRecharge;
      }
      unBuyList_.Add(other.unBuyList_);
      goods_.Add(other.goods_);
      undeliveredOrders_.Add(other.undeliveredOrders_);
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
            TotalRecharge = input.ReadInt32();
            break;
          }
          case 18:
          case 16: {
            unBuyList_.AddEntriesFrom(input, _repeated_unBuyList_codec);
            break;
          }
          case 26: {
            goods_.AddEntriesFrom(input, _repeated_goods_codec);
            break;
          }
          case 34: {
            undeliveredOrders_.AddEntriesFrom(input, _repeated_undeliveredOrders_codec);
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
            TotalRecharge = input.ReadInt32();
            break;
          }
          case 18:
          case 16: {
            unBuyList_.AddEntriesFrom(ref input, _repeated_unBuyList_codec);
            break;
          }
          case 26: {
            goods_.AddEntriesFrom(ref input, _repeated_goods_codec);
            break;
          }
          case 34: {
            undeliveredOrders_.AddEntriesFrom(ref input, _repeated_undeliveredOrders_codec);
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
