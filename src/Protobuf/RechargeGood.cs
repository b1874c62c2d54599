/*
 * Represents a proto3 message with twenty-three fields (ints, one long, bools, strings and two
 * repeated MoneyShow lists) and converts it to and from the protobuf binary wire format. Reading
 * goes through Parser or MergeFrom(CodedInputStream), which sends each wire tag to a property
 * setter or a list and keeps unrecognized tags in _unknownFields. Writing goes through
 * CalculateSize and WriteTo. Both walk the fields in the same ascending order and skip the same
 * default values, so their byte counts must stay in step. Equals, GetHashCode, Clone and
 * MergeFrom(RechargeGood) all read the same backing fields and treat zero, false and empty strings
 * as unset.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  /// <summary>
  /// The DebuggerNonUserCode attribute on the type and on each member makes the debugger step over
  /// this code when Just My Code is enabled.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RechargeGood : pb::IMessage<RechargeGood> {
    /// <summary>
    /// The factory yields an empty RechargeGood, so each parse through Parser starts from default
    /// values and then fills them through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<RechargeGood> _parser = new pb::MessageParser<RechargeGood>(() => new RechargeGood());
    /// <summary>
    /// Stays null until an unrecognized tag is read or another message's unknown fields are merged
    /// in. Every member that touches it either tests for null or goes through UnknownFieldSet
    /// helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RechargeGood> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reads entry 26 of the message list held by ResponseReflection.Descriptor. Reflection and
      // ToString only describe this class correctly if that position names this message.
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeGood() {
    }

    /// <summary>
    /// Copies every field from other. Scalars and strings are assigned directly because they are
    /// values or immutable. The two lists and the unknown fields are cloned so that later edits to
    /// the copy do not reach other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeGood(RechargeGood other) : this() {
      rechargeGoodSn_ = other.rechargeGoodSn_;
      stock_ = other.stock_;
      nextResetTime_ = other.nextResetTime_;
      buyTimes_ = other.buyTimes_;
      productCategory_ = other.productCategory_;
      visibility_ = other.visibility_;
      sort_ = other.sort_;
      name_ = other.name_;
      icon_ = other.icon_;
      // RepeatedField.Clone also clones each MoneyShow element, so the copy and the source share
      // no nested message instances.
      content_ = other.content_.Clone();
      showIconBg_ = other.showIconBg_;
      showDesc_ = other.showDesc_;
      costShow_ = other.costShow_;
      cost_ = other.cost_.Clone();
      itemDesc_ = other.itemDesc_;
      google_ = other.google_;
      ios_ = other.ios_;
      lock_ = other.lock_;
      maxBuy_ = other.maxBuy_;
      tabGroup_ = other.tabGroup_;
      sellInApple_ = other.sellInApple_;
      sellInAndroid_ = other.sellInAndroid_;
      recoverable_ = other.recoverable_;
      // UnknownFieldSet.Clone accepts a null set, so copying a message that never saw an unknown
      // tag leaves this field null as well.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor, so merging into or editing the result
    /// leaves this instance unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeGood Clone() {
      return new RechargeGood(this);
    }

    /// <summary>Field number for the "rechargeGoodSn" field.</summary>
    public const int RechargeGoodSnFieldNumber = 1;
    /// <summary>
    /// Proto3 int32 scalar in which 0 also means "not set". WriteTo omits a 0, and
    /// MergeFrom(RechargeGood) never copies a 0 over an existing value.
    /// </summary>
    private int rechargeGoodSn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RechargeGoodSn {
      get { return rechargeGoodSn_; }
      set {
        rechargeGoodSn_ = value;
      }
    }

    /// <summary>Field number for the "stock" field.</summary>
    public const int StockFieldNumber = 2;
    private int stock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stock {
      get { return stock_; }
      set {
        stock_ = value;
      }
    }

    /// <summary>Field number for the "nextResetTime" field.</summary>
    public const int NextResetTimeFieldNumber = 3;
    /// <summary>
    /// The only 64-bit field. It is encoded as a varint under tag 24 = (3 &lt;&lt; 3) | 0 and sized
    /// with ComputeInt64Size rather than ComputeInt32Size.
    /// </summary>
    private long nextResetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextResetTime {
      get { return nextResetTime_; }
      set {
        nextResetTime_ = value;
      }
    }

    /// <summary>Field number for the "buyTimes" field.</summary>
    public const int BuyTimesFieldNumber = 4;
    private int buyTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyTimes {
      get { return buyTimes_; }
      set {
        buyTimes_ = value;
      }
    }

    /// <summary>Field number for the "productCategory" field.</summary>
    public const int ProductCategoryFieldNumber = 5;
    private int productCategory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ProductCategory {
      get { return productCategory_; }
      set {
        productCategory_ = value;
      }
    }

    /// <summary>Field number for the "visibility" field.</summary>
    public const int VisibilityFieldNumber = 6;
    /// <summary>
    /// Bools are written only when true. Each one costs two bytes on the wire, one tag byte and one
    /// value byte, which is the 1 + 1 in CalculateSize.
    /// </summary>
    private bool visibility_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Visibility {
      get { return visibility_; }
      set {
        visibility_ = value;
      }
    }

    /// <summary>Field number for the "sort" field.</summary>
    public const int SortFieldNumber = 7;
    private int sort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sort {
      get { return sort_; }
      set {
        sort_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 8;
    /// <summary>
    /// Starts as "" instead of null so that the Length checks in hashing, sizing, writing and
    /// merging need no null test.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule that
        // those Length checks depend on. Values read from the wire pass through here too, because
        // MergeFrom assigns through this setter.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 9;
    private int icon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Icon {
      get { return icon_; }
      set {
        icon_ = value;
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 10;
    /// <summary>
    /// Tag 82 = (10 &lt;&lt; 3) | 2, the length-delimited wire type. Each MoneyShow is written as
    /// its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protobuf.MoneyShow> _repeated_content_codec
        = pb::FieldCodec.ForMessage(82, global::Protobuf.MoneyShow.Parser);
    /// <summary>
    /// The list is readonly and exposed only through a getter. Callers can change its contents
    /// through Content but cannot replace or null it, so WriteTo, CalculateSize and the copy
    /// constructor always have an instance to work on.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protobuf.MoneyShow> content_ = new pbc::RepeatedField<global::Protobuf.MoneyShow>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protobuf.MoneyShow> Content {
      get { return content_; }
    }

    /// <summary>Field number for the "showIconBg" field.</summary>
    public const int ShowIconBgFieldNumber = 11;
    private int showIconBg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShowIconBg {
      get { return showIconBg_; }
      set {
        showIconBg_ = value;
      }
    }

    /// <summary>Field number for the "showDesc" field.</summary>
    public const int ShowDescFieldNumber = 12;
    private string showDesc_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ShowDesc {
      get { return showDesc_; }
      set {
        showDesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "costShow" field.</summary>
    public const int CostShowFieldNumber = 13;
    private string costShow_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CostShow {
      get { return costShow_; }
      set {
        costShow_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 14;
    /// <summary>
    /// Tag 114 = (14 &lt;&lt; 3) | 2. It is encoded the same way as Content but kept in a separate
    /// list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protobuf.MoneyShow> _repeated_cost_codec
        = pb::FieldCodec.ForMessage(114, global::Protobuf.MoneyShow.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.MoneyShow> cost_ = new pbc::RepeatedField<global::Protobuf.MoneyShow>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protobuf.MoneyShow> Cost {
      get { return cost_; }
    }

    /// <summary>Field number for the "itemDesc" field.</summary>
    public const int ItemDescFieldNumber = 15;
    private string itemDesc_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ItemDesc {
      get { return itemDesc_; }
      set {
        itemDesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "google" field.</summary>
    public const int GoogleFieldNumber = 16;
    private string google_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Google {
      get { return google_; }
      set {
        google_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ios" field.</summary>
    public const int IosFieldNumber = 17;
    private string ios_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ios {
      get { return ios_; }
      set {
        ios_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lock" field.</summary>
    public const int LockFieldNumber = 18;
    private bool lock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Lock {
      get { return lock_; }
      set {
        lock_ = value;
      }
    }

    /// <summary>Field number for the "maxBuy" field.</summary>
    public const int MaxBuyFieldNumber = 19;
    private int maxBuy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxBuy {
      get { return maxBuy_; }
      set {
        maxBuy_ = value;
      }
    }

    /// <summary>Field number for the "tabGroup" field.</summary>
    public const int TabGroupFieldNumber = 20;
    private int tabGroup_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TabGroup {
      get { return tabGroup_; }
      set {
        tabGroup_ = value;
      }
    }

    /// <summary>Field number for the "sellInApple" field.</summary>
    public const int SellInAppleFieldNumber = 21;
    private bool sellInApple_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SellInApple {
      get { return sellInApple_; }
      set {
        sellInApple_ = value;
      }
    }

    /// <summary>Field number for the "sellInAndroid" field.</summary>
    public const int SellInAndroidFieldNumber = 22;
    private bool sellInAndroid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SellInAndroid {
      get { return sellInAndroid_; }
      set {
        sellInAndroid_ = value;
      }
    }

    /// <summary>Field number for the "recoverable" field.</summary>
    public const int RecoverableFieldNumber = 23;
    private bool recoverable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Recoverable {
      get { return recoverable_; }
      set {
        recoverable_ = value;
      }
    }

    /// <summary>
    /// The as cast yields null for any other type, and the typed overload returns false for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RechargeGood);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RechargeGood other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Lets comparing an instance with itself skip all of the field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the method returns at the first difference.
      // Strings use ordinal value equality.
      if (RechargeGoodSn != other.RechargeGoodSn) return false;
      if (Stock != other.Stock) return false;
      if (NextResetTime != other.NextResetTime) return false;
      if (BuyTimes != other.BuyTimes) return false;
      if (ProductCategory != other.ProductCategory) return false;
      if (Visibility != other.Visibility) return false;
      if (Sort != other.Sort) return false;
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      // RepeatedField equality compares element by element in order, so the same MoneyShow entries
      // in a different order make two messages unequal.
      if(!content_.Equals(other.content_)) return false;
      if (ShowIconBg != other.ShowIconBg) return false;
      if (ShowDesc != other.ShowDesc) return false;
      if (CostShow != other.CostShow) return false;
      if(!cost_.Equals(other.cost_)) return false;
      if (ItemDesc != other.ItemDesc) return false;
      if (Google != other.Google) return false;
      if (Ios != other.Ios) return false;
      if (Lock != other.Lock) return false;
      if (MaxBuy != other.MaxBuy) return false;
      if (TabGroup != other.TabGroup) return false;
      if (SellInApple != other.SellInApple) return false;
      if (SellInAndroid != other.SellInAndroid) return false;
      if (Recoverable != other.Recoverable) return false;
      // Static object.Equals treats two null sets as equal and a null set against a non-null set
      // as unequal, so a message that kept unknown fields differs from one that did not.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Skipping defaults keeps the
      // hash consistent with Equals. Equal values cancel: with Stock = 5 and BuyTimes = 5 and
      // every other scalar at its default, the scalar part is 1 ^ 5 ^ 5 = 1, the same as when both
      // are 0.
      int hash = 1;
      if (RechargeGoodSn != 0) hash ^= RechargeGoodSn.GetHashCode();
      if (Stock != 0) hash ^= Stock.GetHashCode();
      if (NextResetTime != 0L) hash ^= NextResetTime.GetHashCode();
      if (BuyTimes != 0) hash ^= BuyTimes.GetHashCode();
      if (ProductCategory != 0) hash ^= ProductCategory.GetHashCode();
      if (Visibility != false) hash ^= Visibility.GetHashCode();
      if (Sort != 0) hash ^= Sort.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Icon != 0) hash ^= Icon.GetHashCode();
      // The lists are mixed in whether or not they are empty, unlike the scalars, which are
      // skipped at their defaults.
      hash ^= content_.GetHashCode();
      if (ShowIconBg != 0) hash ^= ShowIconBg.GetHashCode();
      if (ShowDesc.Length != 0) hash ^= ShowDesc.GetHashCode();
      if (CostShow.Length != 0) hash ^= CostShow.GetHashCode();
      hash ^= cost_.GetHashCode();
      if (ItemDesc.Length != 0) hash ^= ItemDesc.GetHashCode();
      if (Google.Length != 0) hash ^= Google.GetHashCode();
      if (Ios.Length != 0) hash ^= Ios.GetHashCode();
      if (Lock != false) hash ^= Lock.GetHashCode();
      if (MaxBuy != 0) hash ^= MaxBuy.GetHashCode();
      if (TabGroup != 0) hash ^= TabGroup.GetHashCode();
      if (SellInApple != false) hash ^= SellInApple.GetHashCode();
      if (SellInAndroid != false) hash ^= SellInAndroid.GetHashCode();
      if (Recoverable != false) hash ^= Recoverable.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Builds a JSON diagnostic string by walking the descriptor, so the output depends on
    /// Descriptor resolving to this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a tag followed by its value, in ascending field-number
    /// order. The bytes must add up to what CalculateSize returns for the same state, because the
    /// library sizes nested messages with CalculateSize before writing them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 = (1 << 3) | 0, meaning field 1 with the varint wire type. Each later tag follows
      // the same formula, for example 66 = (8 << 3) | 2 for the length-delimited Name.
      if (RechargeGoodSn != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RechargeGoodSn);
      }
      if (Stock != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Stock);
      }
      if (NextResetTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NextResetTime);
      }
      if (BuyTimes != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BuyTimes);
      }
      if (ProductCategory != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ProductCategory);
      }
      if (Visibility != false) {
        output.WriteRawTag(48);
        output.WriteBool(Visibility);
      }
      if (Sort != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Sort);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Name);
      }
      if (Icon != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Icon);
      }
      // Writes nothing for an empty list. Otherwise it writes one tag-82 record per element, in
      // list order.
      content_.WriteTo(output, _repeated_content_codec);
      if (ShowIconBg != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(ShowIconBg);
      }
      if (ShowDesc.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(ShowDesc);
      }
      if (CostShow.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(CostShow);
      }
      cost_.WriteTo(output, _repeated_cost_codec);
      if (ItemDesc.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(ItemDesc);
      }
      // Fields 16 and above need a two-byte tag: (16 << 3) | 2 = 130 is encoded as (130 & 0x7F) |
      // 0x80 = 130, then 130 >> 7 = 1. That gives WriteRawTag(130, 1).
      if (Google.Length != 0) {
        output.WriteRawTag(130, 1);
        output.WriteString(Google);
      }
      if (Ios.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(Ios);
      }
      if (Lock != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(Lock);
      }
      if (MaxBuy != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(MaxBuy);
      }
      if (TabGroup != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(TabGroup);
      }
      if (SellInApple != false) {
        output.WriteRawTag(168, 1);
        output.WriteBool(SellInApple);
      }
      if (SellInAndroid != false) {
        output.WriteRawTag(176, 1);
        output.WriteBool(SellInAndroid);
      }
      if (Recoverable != false) {
        output.WriteRawTag(184, 1);
        output.WriteBool(Recoverable);
      }
      // Unknown fields are written last, after all known fields, so data holding fields this class
      // does not define is emitted again rather than dropped.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds the tag length plus the encoded value length for each non-default field: one tag byte
      // for fields 1 to 15 and two for fields 16 to 23. For example, Stock = 300 adds 1 + 2 = 3
      // bytes, while a negative int32 adds 1 + 10 because it is sign-extended to a 64-bit varint.
      int size = 0;
      if (RechargeGoodSn != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RechargeGoodSn);
      }
      if (Stock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stock);
      }
      if (NextResetTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextResetTime);
      }
      if (BuyTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyTimes);
      }
      if (ProductCategory != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ProductCategory);
      }
      // A fixed 1 + 1: one tag byte plus the single varint byte that encodes true.
      if (Visibility != false) {
        size += 1 + 1;
      }
      if (Sort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sort);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes, so Name = "ab" adds 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Icon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Icon);
      }
      // Counts the tag, length prefix and body of every element. An empty list adds 0.
      size += content_.CalculateSize(_repeated_content_codec);
      if (ShowIconBg != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShowIconBg);
      }
      if (ShowDesc.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShowDesc);
      }
      if (CostShow.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CostShow);
      }
      size += cost_.CalculateSize(_repeated_cost_codec);
      if (ItemDesc.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ItemDesc);
      }
      // Uses 2 + instead of 1 + because the tag of field 16 takes two bytes, matching
      // WriteRawTag(130, 1).
      if (Google.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Google);
      }
      if (Ios.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Ios);
      }
      if (Lock != false) {
        size += 2 + 1;
      }
      if (MaxBuy != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxBuy);
      }
      if (TabGroup != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TabGroup);
      }
      if (SellInApple != false) {
        size += 2 + 1;
      }
      if (SellInAndroid != false) {
        size += 2 + 1;
      }
      if (Recoverable != false) {
        size += 2 + 1;
      }
      // Adds the stored bytes of the unknown fields, which WriteTo emits last.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this instance. Each non-default scalar or non-empty string in other
    /// replaces the current value, defaults leave the current value alone, and lists are appended.
    /// As a result, merging a message whose Stock is 0 cannot clear Stock, and merging the same
    /// message twice doubles the Content and Cost entries.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RechargeGood other) {
      // A null source changes nothing and raises no error.
      if (other == null) {
        return;
      }
      if (other.RechargeGoodSn != 0) {
        RechargeGoodSn = other.RechargeGoodSn;
      }
      if (other.Stock != 0) {
        Stock = other.Stock;
      }
      if (other.NextResetTime != 0L) {
        NextResetTime = other.NextResetTime;
      }
      if (other.BuyTimes != 0) {
        BuyTimes = other.BuyTimes;
      }
      if (other.ProductCategory != 0) {
        ProductCategory = other.ProductCategory;
      }
      if (other.Visibility != false) {
        Visibility = other.Visibility;
      }
      if (other.Sort != 0) {
        Sort = other.Sort;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Icon != 0) {
        Icon = other.Icon;
      }
      // Appends other's elements after the existing ones and keeps duplicates.
      content_.Add(other.content_);
      if (other.ShowIconBg != 0) {
        ShowIconBg = other.ShowIconBg;
      }
      if (other.ShowDesc.Length != 0) {
        ShowDesc = other.ShowDesc;
      }
      if (other.CostShow.Length != 0) {
        CostShow = other.CostShow;
      }
      cost_.Add(other.cost_);
      if (other.ItemDesc.Length != 0) {
        ItemDesc = other.ItemDesc;
      }
      if (other.Google.Length != 0) {
        Google = other.Google;
      }
      if (other.Ios.Length != 0) {
        Ios = other.Ios;
      }
      if (other.Lock != false) {
        Lock = other.Lock;
      }
      if (other.MaxBuy != 0) {
        MaxBuy = other.MaxBuy;
      }
      if (other.TabGroup != 0) {
        TabGroup = other.TabGroup;
      }
      if (other.SellInApple != false) {
        SellInApple = other.SellInApple;
      }
      if (other.SellInAndroid != false) {
        SellInAndroid = other.SellInAndroid;
      }
      if (other.Recoverable != false) {
        Recoverable = other.Recoverable;
      }
      // UnknownFieldSet.MergeFrom accepts null on either side and returns the combined set, which
      // is why the result is assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input and routes each one by its full tag
    /// value. The method merges rather than resets. A scalar that appears twice in the stream keeps
    /// its last value, and list entries are appended to those already in the instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Stores unrecognized tags whole so WriteTo can emit them again. This includes a known
          // field number sent with a different wire type, such as tag 9 for field 1.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Each case value is the full tag, (field << 3) | wire type, so field 1 as a varint
          // arrives as 8.
          case 8: {
            RechargeGoodSn = input.ReadInt32();
            break;
          }
          case 16: {
            Stock = input.ReadInt32();
            break;
          }
          case 24: {
            NextResetTime = input.ReadInt64();
            break;
          }
          case 32: {
            BuyTimes = input.ReadInt32();
            break;
          }
          case 40: {
            ProductCategory = input.ReadInt32();
            break;
          }
          case 48: {
            Visibility = input.ReadBool();
            break;
          }
          case 56: {
            Sort = input.ReadInt32();
            break;
          }
          // The string is assigned through the Name setter, so the same null check applies to
          // parsed values.
          case 66: {
            Name = input.ReadString();
            break;
          }
          case 72: {
            Icon = input.ReadInt32();
            break;
          }
          // Each tag-82 record holds one MoneyShow. AddEntriesFrom parses it and appends it, so
          // entries scattered through the stream are collected in arrival order.
          case 82: {
            content_.AddEntriesFrom(input, _repeated_content_codec);
            break;
          }
          case 88: {
            ShowIconBg = input.ReadInt32();
            break;
          }
          case 98: {
            ShowDesc = input.ReadString();
            break;
          }
          case 106: {
            CostShow = input.ReadString();
            break;
          }
          case 114: {
            cost_.AddEntriesFrom(input, _repeated_cost_codec);
            break;
          }
          case 122: {
            ItemDesc = input.ReadString();
            break;
          }
          // ReadTag decodes the two bytes 130, 1 back into the single value 130, so this case
          // matches the computed tag (16 << 3) | 2 and not the raw bytes.
          case 130: {
            Google = input.ReadString();
            break;
          }
          case 138: {
            Ios = input.ReadString();
            break;
          }
          case 144: {
            Lock = input.ReadBool();
            break;
          }
          case 152: {
            MaxBuy = input.ReadInt32();
            break;
          }
          case 160: {
            TabGroup = input.ReadInt32();
            break;
          }
          case 168: {
            SellInApple = input.ReadBool();
            break;
          }
          case 176: {
            SellInAndroid = input.ReadBool();
            break;
          }
          // Field 23, the highest known field, arrives as tag 184 = (23 << 3) | 0.
          case 184: {
            Recoverable = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
