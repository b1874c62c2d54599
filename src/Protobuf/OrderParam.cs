/*
 * Holds one payment order as a protobuf message of fifteen scalar fields, and moves it to and from
 * the protobuf wire format. `WriteTo` and `CalculateSize` visit the fields in the same order and
 * skip the same default values, so the size that `CalculateSize` predicts matches the bytes that
 * `WriteTo` writes. `MergeFrom(CodedInputStream)` reads tags until the input ends, sends each
 * known tag to its property setter and keeps any other tag in `_unknownFields`. `Equals`,
 * `GetHashCode`, `Clone` and the merge from another instance all cover the same fifteen fields
 * plus the unknown fields.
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
/// 订单信息
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderParam : pb::IMessage<OrderParam> {
  /// <summary>Field number for the "productName" field.</summary>
  public const int ProductNameFieldNumber = 14;
  /// <summary>Field number for the "goldNum" field.</summary>
  public const int GoldNumFieldNumber = 15;
  /// <summary>
  /// Shared by all callers of `Parser`; the factory hands the parser an empty instance, which it
  /// then fills through `MergeFrom(CodedInputStream)`.
  /// </summary>
  private static readonly pb::MessageParser<OrderParam> _parser = new pb::MessageParser<OrderParam>(() => new OrderParam());
  /// <summary>
  /// Stays null until a tag with no matching case is read; those bytes are kept here so that
  /// `WriteTo` sends them out again unchanged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OrderParam> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 30 in the message list of `ResponseReflection.Descriptor`; reflection and JSON
    // formatting depend on this index pointing at this message's own descriptor.
    get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[30]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field number for the "amount" field.</summary>
  public const int AmountFieldNumber = 1;
  /// <summary>
  /// Zero is the default, and a zero value is never written to the wire, so a zero amount and an
  /// absent amount read back the same.
  /// </summary>
  private int amount_;

  /// <summary>Field number for the "gameOrderId" field.</summary>
  public const int GameOrderIdFieldNumber = 2;
  /// <summary>
  /// Each string field starts as "" and its setter rejects null, so the `Length` checks further
  /// down never meet a null string.
  /// </summary>
  private string gameOrderId_ = "";

  /// <summary>Field number for the "platAccountId" field.</summary>
  public const int PlatAccountIdFieldNumber = 3;
  private string platAccountId_ = "";

  /// <summary>Field number for the "productId" field.</summary>
  public const int ProductIdFieldNumber = 4;
  private string productId_ = "";

  /// <summary>Field number for the "platProductId" field.</summary>
  public const int PlatProductIdFieldNumber = 5;
  private string platProductId_ = "";

  /// <summary>Field number for the "callbackApi" field.</summary>
  public const int CallbackApiFieldNumber = 6;
  private string callbackApi_ = "";

  /// <summary>Field number for the "callbackInfo" field.</summary>
  public const int CallbackInfoFieldNumber = 7;
  private string callbackInfo_ = "";

  /// <summary>Field number for the "signType" field.</summary>
  public const int SignTypeFieldNumber = 8;
  private string signType_ = "";

  /// <summary>Field number for the "sign" field.</summary>
  public const int SignFieldNumber = 9;
  private string sign_ = "";

  /// <summary>Field number for the "orderTime" field.</summary>
  public const int OrderTimeFieldNumber = 10;
  /// <summary>
  /// Written as a varint, like the int fields, but read and written through the 64-bit methods.
  /// </summary>
  private long orderTime_;

  /// <summary>Field number for the "platToken" field.</summary>
  public const int PlatTokenFieldNumber = 11;
  private string platToken_ = "";

  /// <summary>Field number for the "platOrderId" field.</summary>
  public const int PlatOrderIdFieldNumber = 12;
  private string platOrderId_ = "";

  /// <summary>Field number for the "gameServerId" field.</summary>
  public const int GameServerIdFieldNumber = 13;
  private string gameServerId_ = "";

  /// <summary>
  /// These two back fields 14 and 15; their field-number constants sit at the top of the class.
  /// </summary>
  private string productName_ = "";
  private int goldNum_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderParam() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderParam(OrderParam other) : this() {
    // Strings in .NET are immutable, so copying the references gives a copy that changes to one
    // side can't reach.
    amount_ = other.amount_;
    gameOrderId_ = other.gameOrderId_;
    platAccountId_ = other.platAccountId_;
    productId_ = other.productId_;
    platProductId_ = other.platProductId_;
    callbackApi_ = other.callbackApi_;
    callbackInfo_ = other.callbackInfo_;
    signType_ = other.signType_;
    sign_ = other.sign_;
    orderTime_ = other.orderTime_;
    platToken_ = other.platToken_;
    platOrderId_ = other.platOrderId_;
    gameServerId_ = other.gameServerId_;
    productName_ = other.productName_;
    goldNum_ = other.goldNum_;
    // The unknown fields are cloned, not shared, so merging more bytes into the copy leaves the
    // original as it was.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderParam Clone() {
    return new OrderParam(this);
  }

  /// <summary>
  /// 充值总金额 [兄弟围三国，分为单位]
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Amount {
    get { return amount_; }
    set {
      amount_ = value;
    }
  }

  /// <summary>
  /// 游戏订单号
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GameOrderId {
    get { return gameOrderId_; }
    set {
      // Passing null throws at once; an empty string is the way to clear the field, and an empty
      // string is not written by `WriteTo`.
      gameOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 账号ID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlatAccountId {
    get { return platAccountId_; }
    set {
      platAccountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 产品ID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ProductId {
    get { return productId_; }
    set {
      productId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 平台商品ID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlatProductId {
    get { return platProductId_; }
    set {
      platProductId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 支付回调API,服务器地址
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CallbackApi {
    get { return callbackApi_; }
    set {
      callbackApi_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 支付回调额外参数， 如角色ID等
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CallbackInfo {
    get { return callbackInfo_; }
    set {
      callbackInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 支付签名算法
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SignType {
    get { return signType_; }
    set {
      signType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 签名校验
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Sign {
    get { return sign_; }
    set {
      sign_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 订单创建时间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long OrderTime {
    get { return orderTime_; }
    set {
      orderTime_ = value;
    }
  }

  /// <summary>
  /// 平台账号的token
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlatToken {
    get { return platToken_; }
    set {
      platToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// SDK 上报的订单号(测试用)
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PlatOrderId {
    get { return platOrderId_; }
    set {
      platOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 区服
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GameServerId {
    get { return gameServerId_; }
    set {
      gameServerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 充值档位名称
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ProductName {
    get { return productName_; }
    set {
      productName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 充值的永久钻石数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GoldNum {
    get { return goldNum_; }
    set {
      goldNum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The `as` cast gives null for any other type, so the typed overload returns false.
    return Equals(other as OrderParam);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OrderParam other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }

    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings are compared with `==`, which is an ordinal comparison of characters; a difference
    // in letter case makes two orders unequal.
    if (Amount != other.Amount) return false;
    if (GameOrderId != other.GameOrderId) return false;
    if (PlatAccountId != other.PlatAccountId) return false;
    if (ProductId != other.ProductId) return false;
    if (PlatProductId != other.PlatProductId) return false;
    if (CallbackApi != other.CallbackApi) return false;
    if (CallbackInfo != other.CallbackInfo) return false;
    if (SignType != other.SignType) return false;
    if (Sign != other.Sign) return false;
    if (OrderTime != other.OrderTime) return false;
    if (PlatToken != other.PlatToken) return false;
    if (PlatOrderId != other.PlatOrderId) return false;
    if (GameServerId != other.GameServerId) return false;
    if (ProductName != other.ProductName) return false;
    if (GoldNum != other.GoldNum) return false;
    // Static `object.Equals` treats two null sets as equal, so two messages that never saw an
    // unknown tag still compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // A field adds to the hash only when it differs from its default, so a message with every
    // field at its default and no unknown fields hashes to 1; this keeps equal messages at equal
    // hashes.
    int hash = 1;
    if (Amount != 0) hash ^= Amount.GetHashCode();
    if (GameOrderId.Length != 0) hash ^= GameOrderId.GetHashCode();
    if (PlatAccountId.Length != 0) hash ^= PlatAccountId.GetHashCode();
    if (ProductId.Length != 0) hash ^= ProductId.GetHashCode();
    if (PlatProductId.Length != 0) hash ^= PlatProductId.GetHashCode();
    if (CallbackApi.Length != 0) hash ^= CallbackApi.GetHashCode();
    if (CallbackInfo.Length != 0) hash ^= CallbackInfo.GetHashCode();
    if (SignType.Length != 0) hash ^= SignType.GetHashCode();
    if (Sign.Length != 0) hash ^= Sign.GetHashCode();
    if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
    if (PlatToken.Length != 0) hash ^= PlatToken.GetHashCode();
    if (PlatOrderId.Length != 0) hash ^= PlatOrderId.GetHashCode();
    if (GameServerId.Length != 0) hash ^= GameServerId.GetHashCode();
    if (ProductName.Length != 0) hash ^= ProductName.GetHashCode();
    if (GoldNum != 0) hash ^= GoldNum.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns JSON text of the fields, meant for logs and the debugger display set on the class.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A tag byte is (field number << 3) | wire type; for Amount, (1 << 3) | 0 = 8, where wire type
    // 0 is a varint.
    if (Amount != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Amount);
    }
    if (GameOrderId.Length != 0) {
      // (2 << 3) | 2 = 18; wire type 2 means a length prefix comes first, then the UTF-8 bytes of
      // the string.
      output.WriteRawTag(18);
      output.WriteString(GameOrderId);
    }
    if (PlatAccountId.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(PlatAccountId);
    }
    if (ProductId.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ProductId);
    }
    if (PlatProductId.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(PlatProductId);
    }
    if (CallbackApi.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(CallbackApi);
    }
    if (CallbackInfo.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(CallbackInfo);
    }
    if (SignType.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(SignType);
    }
    if (Sign.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(Sign);
    }
    if (OrderTime != 0L) {
      // (10 << 3) | 0 = 80, the varint tag for field 10.
      output.WriteRawTag(80);
      output.WriteInt64(OrderTime);
    }
    if (PlatToken.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(PlatToken);
    }
    if (PlatOrderId.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(PlatOrderId);
    }
    if (GameServerId.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(GameServerId);
    }
    if (ProductName.Length != 0) {
      // (14 << 3) | 2 = 114; the largest field number, 15, gives 120 on the next field, so every
      // tag here stays below 128 and fits in one byte.
      output.WriteRawTag(114);
      output.WriteString(ProductName);
    }
    if (GoldNum != 0) {
      output.WriteRawTag(120);
      output.WriteInt32(GoldNum);
    }
    if (_unknownFields != null) {
      // Unknown fields go after all known fields, in the order they were read.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must count exactly what `WriteTo` emits; the "1 +" on each line is the one-byte tag. For
    // example, Amount = 300 takes a 2-byte varint, so it adds 3, and a negative int32 always takes
    // 10 bytes as a varint.
    int size = 0;
    if (Amount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
    }
    if (GameOrderId.Length != 0) {
      // `ComputeStringSize` counts the length prefix and the UTF-8 bytes; for GameOrderId = "abc"
      // that is 1 + 3 = 4, and with the tag the field adds 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GameOrderId);
    }
    if (PlatAccountId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatAccountId);
    }
    if (ProductId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductId);
    }
    if (PlatProductId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatProductId);
    }
    if (CallbackApi.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CallbackApi);
    }
    if (CallbackInfo.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CallbackInfo);
    }
    if (SignType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SignType);
    }
    if (Sign.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Sign);
    }
    if (OrderTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
    }
    if (PlatToken.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatToken);
    }
    if (PlatOrderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatOrderId);
    }
    if (GameServerId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GameServerId);
    }
    if (ProductName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductName);
    }
    if (GoldNum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldNum);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OrderParam other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values are copied over, so a merge can never reset a field back to 0 or "".
    // Merging Amount 0 into Amount 500 leaves 500.
    if (other.Amount != 0) {
      Amount = other.Amount;
    }
    if (other.GameOrderId.Length != 0) {
      GameOrderId = other.GameOrderId;
    }
    if (other.PlatAccountId.Length != 0) {
      PlatAccountId = other.PlatAccountId;
    }
    if (other.ProductId.Length != 0) {
      ProductId = other.ProductId;
    }
    if (other.PlatProductId.Length != 0) {
      PlatProductId = other.PlatProductId;
    }
    if (other.CallbackApi.Length != 0) {
      CallbackApi = other.CallbackApi;
    }
    if (other.CallbackInfo.Length != 0) {
      CallbackInfo = other.CallbackInfo;
    }
    if (other.SignType.Length != 0) {
      SignType = other.SignType;
    }
    if (other.Sign.Length != 0) {
      Sign = other.Sign;
    }
    if (other.OrderTime != 0L) {
      OrderTime = other.OrderTime;
    }
    if (other.PlatToken.Length != 0) {
      PlatToken = other.PlatToken;
    }
    if (other.PlatOrderId.Length != 0) {
      PlatOrderId = other.PlatOrderId;
    }
    if (other.GameServerId.Length != 0) {
      GameServerId = other.GameServerId;
    }
    if (other.ProductName.Length != 0) {
      ProductName = other.ProductName;
    }
    if (other.GoldNum != 0) {
      GoldNum = other.GoldNum;
    }
    // The unknown-field sets are combined, so bytes kept from both messages survive.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // `ReadTag` returns 0 when the input or the current length limit runs out, and that ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag that does not match a case lands here, including a known field number read
          // with a different wire type. For example, tag 10 is field 1 with wire type 2, so it is
          // stored as unknown rather than read as Amount.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // When a field appears more than once in the input, each read overwrites the last one,
          // so the last value wins.
          Amount = input.ReadInt32();
          break;
        }
        case 18: {
          GameOrderId = input.ReadString();
          break;
        }
        case 26: {
          PlatAccountId = input.ReadString();
          break;
        }
        case 34: {
          ProductId = input.ReadString();
          break;
        }
        case 42: {
          PlatProductId = input.ReadString();
          break;
        }
        case 50: {
          CallbackApi = input.ReadString();
          break;
        }
        case 58: {
          CallbackInfo = input.ReadString();
          break;
        }
        case 66: {
          SignType = input.ReadString();
          break;
        }
        case 74: {
          Sign = input.ReadString();
          break;
        }
        case 80: {
          OrderTime = input.ReadInt64();
          break;
        }
        case 90: {
          PlatToken = input.ReadString();
          break;
        }
        case 98: {
          PlatOrderId = input.ReadString();
          break;
        }
        case 106: {
          GameServerId = input.ReadString();
          break;
        }
        case 114: {
          ProductName = input.ReadString();
          break;
        }
        case 120: {
          GoldNum = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
