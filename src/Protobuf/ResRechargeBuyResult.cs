/*
 * Carries the result of placing a recharge order: an item number, a list of `MoneyShow` prizes, an
 * optional nested `RechargeGood`, and two order id strings. Serialization, size, equality and
 * merging all follow the same field order. Scalars and strings are skipped at their default
 * values, but the prize list is written element by element, and the nested message is written
 * whenever it is non-null. When merging, this message appends to the prize list and merges into
 * the nested message in place, instead of replacing either one.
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
/// 支付下单返回结果
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ResRechargeBuyResult : pb::IMessage<ResRechargeBuyResult> {
  /// <summary>Field number for the "prizes" field.</summary>
  public const int PrizesFieldNumber = 2;
  /// <summary>
  /// A single shared codec is used for every prize element; its tag is (2 &lt;&lt; 3) | 2 = 18, so
  /// each element is length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protobuf.MoneyShow> _repeated_prizes_codec
      = pb::FieldCodec.ForMessage(18, global::Protobuf.MoneyShow.Parser);
  /// <summary>
  /// Readonly and never null; `Prizes` has no setter, so callers change the list in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Protobuf.MoneyShow> prizes_ = new pbc::RepeatedField<global::Protobuf.MoneyShow>();
  private static readonly pb::MessageParser<ResRechargeBuyResult> _parser = new pb::MessageParser<ResRechargeBuyResult>(() => new ResRechargeBuyResult());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResRechargeBuyResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 31 in `ResponseReflection.Descriptor.MessageTypes`, one past `OrderParam`.
    get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[31]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field number for the "itemSn" field.</summary>
  public const int ItemSnFieldNumber = 1;
  private int itemSn_;

  /// <summary>Field number for the "good" field.</summary>
  public const int GoodFieldNumber = 3;
  /// <summary>
  /// Unlike the string fields, null here means absent, and every method checks for null before
  /// touching it.
  /// </summary>
  private global::Protobuf.RechargeGood good_;

  /// <summary>Field number for the "orderId" field.</summary>
  public const int OrderIdFieldNumber = 4;
  private string orderId_ = "";

  /// <summary>Field number for the "platOrderId" field.</summary>
  public const int PlatOrderIdFieldNumber = 5;
  private string platOrderId_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResRechargeBuyResult() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResRechargeBuyResult(ResRechargeBuyResult other) : this() {
    itemSn_ = other.itemSn_;
    // The list is cloned along with its elements, and `Good` is cloned when present, so the copy
    // shares no mutable message with the original.
    prizes_ = other.prizes_.Clone();
    good_ = other.good_ != null ? other.good_.Clone() : null;
    orderId_ = other.orderId_;
    platOrderId_ = other.platOrderId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResRechargeBuyResult Clone() {
    return new ResRechargeBuyResult(this);
  }

  /// <summary>
  /// 本次充值是否是新ITEM
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ItemSn {
    get { return itemSn_; }
    set {
      itemSn_ = value;
    }
  }

  /// <summary>
  /// 充值赠送
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Protobuf.MoneyShow> Prizes {
    get { return prizes_; }
  }

  /// <summary>
  /// 商品信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protobuf.RechargeGood Good {
    get { return good_; }
    set {
      good_ = value;
    }
  }

  /// <summary>
  /// 游戏订单号
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OrderId {
    get { return orderId_; }
    set {
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 平台订单号
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlatOrderId {
    get { return platOrderId_; }
    set {
      platOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ResRechargeBuyResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ResRechargeBuyResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }

    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ItemSn != other.ItemSn) return false;
    // `RepeatedField` equality compares elements in order, so the same prizes in a different order
    // count as unequal.
    if(!prizes_.Equals(other.prizes_)) return false;
    // `object.Equals` handles a null on either side before it calls `RechargeGood.Equals`.
    if (!object.Equals(Good, other.Good)) return false;
    if (OrderId != other.OrderId) return false;
    if (PlatOrderId != other.PlatOrderId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (ItemSn != 0) hash ^= ItemSn.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= prizes_.GetHashCode();
    if (good_ != null) hash ^= Good.GetHashCode();
    if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
    if (PlatOrderId.Length != 0) hash ^= PlatOrderId.GetHashCode();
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
    if (ItemSn != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ItemSn);
    }
    // Writes nothing for an empty list; otherwise each prize is written as tag 18, then a length,
    // then the message bytes.
    prizes_.WriteTo(output, _repeated_prizes_codec);
    if (good_ != null) {
      output.WriteRawTag(26);
      // (3 << 3) | 2 = 26; `WriteMessage` writes the nested message's size before its bytes. The
      // message is written even when all its own fields are default.
      output.WriteMessage(Good);
    }
    if (OrderId.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(OrderId);
    }
    if (PlatOrderId.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(PlatOrderId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ItemSn != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemSn);
    }
    // Counts a tag and a length prefix for every element, to match `WriteTo` on the list.
    size += prizes_.CalculateSize(_repeated_prizes_codec);
    if (good_ != null) {
      // `ComputeMessageSize` includes the length prefix, and the 1 is the tag byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Good);
    }
    if (OrderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (PlatOrderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatOrderId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ResRechargeBuyResult other) {
    if (other == null) {
      return;
    }
    if (other.ItemSn != 0) {
      ItemSn = other.ItemSn;
    }
    // Appends instead of replacing: merging 3 prizes into a message that holds 2 leaves 5.
    prizes_.Add(other.prizes_);
    if (other.good_ != null) {
      // Creates an empty `Good` first when needed, so that the other message's fields merge into
      // it under the same rules, rather than the reference being shared.
      if (good_ == null) {
        Good = new global::Protobuf.RechargeGood();
      }
      Good.MergeFrom(other.Good);
    }
    if (other.OrderId.Length != 0) {
      OrderId = other.OrderId;
    }
    if (other.PlatOrderId.Length != 0) {
      PlatOrderId = other.PlatOrderId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ItemSn = input.ReadInt32();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 adds one more parsed `MoneyShow` to the list; what the list
          // already holds is kept.
          prizes_.AddEntriesFrom(input, _repeated_prizes_codec);
          break;
        }
        case 26: {
          // If field 3 appears more than once, the later copies merge into the same object instead
          // of replacing it.
          if (good_ == null) {
            Good = new global::Protobuf.RechargeGood();
          }
          input.ReadMessage(Good);
          break;
        }
        case 34: {
          OrderId = input.ReadString();
          break;
        }
        case 42: {
          PlatOrderId = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
