#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResHumanInfo : pb::IMessage<ResHumanInfo>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResHumanInfo> _parser = new pb::MessageParser<ResHumanInfo>(() => new ResHumanInfo());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResHumanInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResHumanInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResHumanInfo(ResHumanInfo other) : this() {
      uuid_ = other.uuid_;
      accountId_ = other.accountId_;
      name_ = other.name_;
      currency_ = other.currency_ != null ? other.currency_.Clone() : null;
      avatar_ = other.avatar_;
      guideId_ = other.guideId_;
      fieldAd_ = other.fieldAd_ != null ? other.fieldAd_.Clone() : null;
      digAd_ = other.digAd_ != null ? other.digAd_.Clone() : null;
      mp_ = other.mp_ != null ? other.mp_.Clone() : null;
      adDailyWatchCount_ = other.adDailyWatchCount_;
      skills_ = other.skills_.Clone();
      offlineMinutes_ = other.offlineMinutes_;
      offlineGold_ = other.offlineGold_;
      binds_ = other.binds_.Clone();
      room_ = other.room_;
      offlineFishGold_ = other.offlineFishGold_;
      vitality_ = other.vitality_;
      offlineDiamond_ = other.offlineDiamond_;
      vipExpireTime_ = other.vipExpireTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResHumanInfo Clone() {
      return new ResHumanInfo(this);
    }

    /// <summary>Field number for the "uuid" field.</summary>
    public const int UuidFieldNumber = 1;
    private string uuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Uuid {
      get { return uuid_; }
      set {
        uuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "accountId" field.</summary>
    public const int AccountIdFieldNumber = 2;
    private string accountId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AccountId {
      get { return accountId_; }
      set {
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 3;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 4;
    private global::Protobuf.Currency currency_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.Currency Currency {
      get { return currency_; }
      set {
        currency_ = value;
      }
    }

    /// <summary>Field number for the "avatar" field.</summary>
    public const int AvatarFieldNumber = 5;
    private string avatar_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Avatar {
      get { return avatar_; }
      set {
        avatar_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "guideId" field.</summary>
    public const int GuideIdFieldNumber = 6;
    private int guideId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int GuideId {
      get { return guideId_; }
      set {
        guideId_ = value;
      }
    }

    /// <summary>Field number for the "fieldAd" field.</summary>
    public const int FieldAdFieldNumber = 7;
    private global::Protobuf.FieldAdData fieldAd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.FieldAdData FieldAd {
      get { return fieldAd_; }
      set {
        fieldAd_ = value;
      }
    }

    /// <summary>Field number for the "digAd" field.</summary>
    public const int DigAdFieldNumber = 8;
    private global::Protobuf.DigAdData digAd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.DigAdData DigAd {
      get { return digAd_; }
      set {
        digAd_ = value;
      }
    }

    /// <summary>Field number for the "mp" field.</summary>
    public const int MpFieldNumber = 9;
    private global::Protobuf.MoneyProducer mp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.MoneyProducer Mp {
      get { return mp_; }
      set {
        mp_ = value;
      }
    }

    /// <summary>Field number for the "adDailyWatchCount" field.</summary>
    public const int AdDailyWatchCountFieldNumber = 10;
    private int adDailyWatchCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int AdDailyWatchCount {
      get { return adDailyWatchCount_; }
      set {
        adDailyWatchCount_ = value;
      }
    }

    /// <summary>Field number for the "skills" field.</summary>
    public const int SkillsFieldNumber = 11;
    private static readonly pb::FieldCodec<global::Protobuf.SkillData> _repeated_skills_codec
        = pb::FieldCodec.ForMessage(90, global::Protobuf.SkillData.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.SkillData> skills_ = new pbc::RepeatedField<global::Protobuf.SkillData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.SkillData> Skills {
      get { return skills_; }
    }

    /// <summary>Field number for the "offlineMinutes" field.</summary>
    public const int OfflineMinutesFieldNumber = 12;
    private long offlineMinutes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long OfflineMinutes {
      get { return offlineMinutes_; }
      set {
        offlineMinutes_ = value;
      }
    }

    /// <summary>Field number for the "offlineGold" field.</summary>
    public const int OfflineGoldFieldNumber = 13;
    private int offlineGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int OfflineGold {
      get { return offlineGold_; }
      set {
        offlineGold_ = value;
      }
    }

    /// <summary>Field number for the "binds" field.</summary>
    public const int BindsFieldNumber = 14;
    private static readonly pb::FieldCodec<string> _repeated_binds_codec
        = pb::FieldCodec.ForString(114);
    private readonly pbc::RepeatedField<string> binds_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Binds {
      get { return binds_; }
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int RoomFieldNumber = 15;
    private int room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Room {
      get { return room_; }
      set {
        room_ = value;
      }
    }

    /// <summary>Field number for the "offlineFishGold" field.</summary>
    public const int OfflineFishGoldFieldNumber = 16;
    private int offlineFishGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int OfflineFishGold {
      get { return offlineFishGold_; }
      set {
        offlineFishGold_ = value;
      }
    }

    /// <summary>Field number for the "vitality" field.</summary>
    public const int VitalityFieldNumber = 17;
    private int vitality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Vitality {
      get { return vitality_; }
      set {
        vitality_ = value;
      }
    }

    /// <summary>Field number for the "offlineDiamond" field.</summary>
    public const int OfflineDiamondFieldNumber = 18;
    private int offlineDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int OfflineDiamond {
      get { return offlineDiamond_; }
      set {
        offlineDiamond_ = value;
      }
    }

    /// <summary>Field number for the "vipExpireTime" field.</summary>
    public const int VipExpireTimeFieldNumber = 19;
    private int vipExpireTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VipExpireTime {
      get { return vipExpireTime_; }
      set {
        vipExpireTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResHumanInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResHumanInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Uuid != other.Uuid) return false;
      if (AccountId != other.AccountId) return false;
      if (Name != other.Name) return false;
      if (!object.Equals(Currency, other.Currency)) return false;
      if (Avatar != other.Avatar) return false;
      if (GuideId != other.GuideId) return false;
      if (!object.Equals(FieldAd, other.FieldAd)) return false;
      if (!object.Equals(DigAd, other.DigAd)) return false;
      if (!object.Equals(Mp, other.Mp)) return false;
      if (AdDailyWatchCount != other.AdDailyWatchCount) return false;
      if(!skills_.Equals(other.skills_)) return false;
      if (OfflineMinutes != other.OfflineMinutes) return false;
      if (OfflineGold != other.OfflineGold) return false;
      if(!binds_.Equals(other.binds_)) return false;
      if (Room != other.Room) return false;
      if (OfflineFishGold != other.OfflineFishGold) return false;
      if (Vitality != other.Vitality) return false;
      if (OfflineDiamond != other.OfflineDiamond) return false;
      if (VipExpireTime != other.VipExpireTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Uuid.Length != 0) hash ^= Uuid.GetHashCode();
      if (AccountId.Length != 0) hash ^= AccountId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (currency_ != null) hash ^= Currency.GetHashCode();
      if (Avatar.Length != 0) hash ^= Avatar.GetHashCode();
      if (GuideId != 0) hash ^= GuideId.GetHashCode();
      if (fieldAd_ != null) hash ^= FieldAd.GetHashCode();
      if (digAd_ != null) hash ^= DigAd.GetHashCode();
      if (mp_ != null) hash ^= Mp.GetHashCode();
      if (AdDailyWatchCount != 0) hash ^= AdDailyWatchCount.GetHashCode();
      hash ^= skills_.GetHashCode();
      if (OfflineMinutes != 0L) hash ^= OfflineMinutes.GetHashCode();
      if (OfflineGold != 0) hash ^= OfflineGold.GetHashCode();
      hash ^= binds_.GetHashCode();
      if (Room != 0) hash ^= Room.GetHashCode();
      if (OfflineFishGold != 0) hash ^= OfflineFishGold.GetHashCode();
      if (Vitality != 0) hash ^= Vitality.GetHashCode();
      if (OfflineDiamond != 0) hash ^= OfflineDiamond.GetHashCode();
      if (VipExpireTime != 0) hash ^= VipExpireTime.GetHashCode();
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
      if (Uuid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Uuid);
      }
      if (AccountId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AccountId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (currency_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Currency);
      }
      if (Avatar.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Avatar);
      }
      if (GuideId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(GuideId);
      }
      if (fieldAd_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(FieldAd);
      }
      if (digAd_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(DigAd);
      }
      if (mp_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Mp);
      }
      if (AdDailyWatchCount != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(AdDailyWatchCount);
      }
      skills_.WriteTo(output, _repeated_skills_codec);
      if (OfflineMinutes != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(OfflineMinutes);
      }
      if (OfflineGold != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(OfflineGold);
      }
      binds_.WriteTo(output, _repeated_binds_codec);
      if (Room != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(Room);
      }
      if (OfflineFishGold != 0) {
        output.WriteRawTag(128, 1);
        output.WriteInt32(OfflineFishGold);
      }
      if (Vitality != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(Vitality);
      }
      if (OfflineDiamond != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(OfflineDiamond);
      }
      if (VipExpireTime != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(VipExpireTime);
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
      if (Uuid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Uuid);
      }
      if (AccountId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AccountId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (currency_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Currency);
      }
      if (Avatar.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Avatar);
      }
      if (GuideId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(GuideId);
      }
      if (fieldAd_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(FieldAd);
      }
      if (digAd_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(DigAd);
      }
      if (mp_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Mp);
      }
      if (AdDailyWatchCount != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(AdDailyWatchCount);
      }
      skills_.WriteTo(ref output, _repeated_skills_codec);
      if (OfflineMinutes != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(OfflineMinutes);
      }
      if (OfflineGold != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(OfflineGold);
      }
      binds_.WriteTo(ref output, _repeated_binds_codec);
      if (Room != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(Room);
      }
      if (OfflineFishGold != 0) {
        output.WriteRawTag(128, 1);
        output.WriteInt32(OfflineFishGold);
      }
      if (Vitality != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(Vitality);
      }
      if (OfflineDiamond != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(OfflineDiamond);
      }
      if (VipExpireTime != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(VipExpireTime);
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
      if (Uuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uuid);
      }
      if (AccountId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (currency_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Currency);
      }
      if (Avatar.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Avatar);
      }
      if (GuideId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuideId);
      }
      if (fieldAd_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FieldAd);
      }
      if (digAd_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DigAd);
      }
      if (mp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mp);
      }
      if (AdDailyWatchCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdDailyWatchCount);
      }
      size += skills_.CalculateSize(_repeated_skills_codec);
      if (OfflineMinutes != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OfflineMinutes);
      }
      if (OfflineGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OfflineGold);
      }
      size += binds_.CalculateSize(_repeated_binds_codec);
      if (Room != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Room);
      }
      if (OfflineFishGold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(OfflineFishGold);
      }
      if (Vitality != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Vitality);
      }
      if (OfflineDiamond != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(OfflineDiamond);
      }
      if (VipExpireTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(VipExpireTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResHumanInfo other) {
      if (other == null) {
        return;
      }
      if (other.Uuid.Length != 0) {
        Uuid = other.Uuid;
      }
      if (other.AccountId.Length != 0) {
        AccountId = other.AccountId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.currency_ != null) {
        if (currency_ == null) {
          Currency = new global::Protobuf.Currency();
        }
        Currency.MergeFrom(other.Currency);
      }
      if (other.Avatar.Length != 0) {
        Avatar = other.Avatar;
      }
      if (other.GuideId != 0) {
        GuideId = other.GuideId;
      }
      if (other.fieldAd_ != null) {
        if (fieldAd_ == null) {
          FieldAd = new global::Protobuf.FieldAdData();
        }
        FieldAd.MergeFrom(other.FieldAd);
      }
      if (other.digAd_ != null) {
        if (digAd_ == null) {
          DigAd = new global::Protobuf.DigAdData();
        }
        DigAd.MergeFrom(other.DigAd);
      }
      if (other.mp_ != null) {
        if (mp_ == null) {
          Mp = new global::Protobuf.MoneyProducer();
        }
        Mp.MergeFrom(other.Mp);
      }
      if (other.AdDailyWatchCount != 0) {
        AdDailyWatchCount = other.AdDailyWatchCount;
      }
      skills_.Add(other.skills_);
      if (other.OfflineMinutes != 0L) {
        OfflineMinutes = other.OfflineMinutes;
      }
      if (other.OfflineGold != 0) {
        OfflineGold = other.OfflineGold;
      }
      binds_.Add(other.binds_);
      if (other.Room != 0) {
        Room = other.Room;
      }
      if (other.OfflineFishGold != 0) {
        OfflineFishGold = other.OfflineFishGold;
      }
      if (other.Vitality != 0) {
        Vitality = other.Vitality;
      }
      if (other.OfflineDiamond != 0) {
        OfflineDiamond = other.OfflineDiamond;
      }
      if (other.VipExpireTime != 0) {
        VipExpireTime = other.VipExpireTime;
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
          case 10: {
            Uuid = input.ReadString();
            break;
          }
          case 18: {
            AccountId = input.ReadString();
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 34: {
            if (currency_ == null) {
              Currency = new global::Protobuf.Currency();
            }
            input.ReadMessage(Currency);
            break;
          }
          case 42: {
            Avatar = input.ReadString();
            break;
          }
          case 48: {
            GuideId = input.ReadInt32();
            break;
          }
          case 58: {
            if (fieldAd_ == null) {
              FieldAd = new global::Protobuf.FieldAdData();
            }
            input.ReadMessage(FieldAd);
            break;
          }
          case 66: {
            if (digAd_ == null) {
              DigAd = new global::Protobuf.DigAdData();
            }
            input.ReadMessage(DigAd);
            break;
          }
          case 74: {
            if (mp_ == null) {
              Mp = new global::Protobuf.MoneyProducer();
            }
            input.ReadMessage(Mp);
            break;
          }
          case 80: {
            AdDailyWatchCount = input.ReadInt32();
            break;
          }
          case 90: {
            skills_.AddEntriesFrom(input, _repeated_skills_codec);
            break;
          }
          case 96: {
            OfflineMinutes = input.ReadInt64();
            break;
          }
          case 104: {
            OfflineGold = input.ReadInt32();
            break;
          }
          case 114: {
            binds_.AddEntriesFrom(input, _repeated_binds_codec);
            break;
          }
          case 120: {
            Room = input.ReadInt32();
            break;
          }
          case 128: {
            OfflineFishGold = input.ReadInt32();
            break;
          }
          case 136: {
            Vitality = input.ReadInt32();
            break;
          }
          case 144: {
            OfflineDiamond = input.ReadInt32();
            break;
          }
          case 152: {
            VipExpireTime = input.ReadInt32();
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
          case 10: {
            Uuid = input.ReadString();
            break;
          }
          case 18: {
            AccountId = input.ReadString();
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 34: {
            if (currency_ == null) {
              Currency = new global::Protobuf.Currency();
            }
            input.ReadMessage(Currency);
            break;
          }
          case 42: {
            Avatar = input.ReadString();
            break;
          }
          case 48: {
            GuideId = input.ReadInt32();
            break;
          }
          case 58: {
            if (fieldAd_ == null) {
              FieldAd = new global::Protobuf.FieldAdData();
            }
            input.ReadMessage(FieldAd);
            break;
          }
          case 66: {
            if (digAd_ == null) {
              DigAd = new global::Protobuf.DigAdData();
            }
            input.ReadMessage(DigAd);
            break;
          }
          case 74: {
            if (mp_ == null) {
              Mp = new global::Protobuf.MoneyProducer();
            }
            input.ReadMessage(Mp);
            break;
          }
          case 80: {
            AdDailyWatchCount = input.ReadInt32();
            break;
          }
          case 90: {
            skills_.AddEntriesFrom(ref input, _repeated_skills_codec);
            break;
          }
          case 96: {
            OfflineMinutes = input.ReadInt64();
            break;
          }
          case 104: {
            OfflineGold = input.ReadInt32();
            break;
          }
          case 114: {
            binds_.AddEntriesFrom(ref input, _repeated_binds_codec);
            break;
          }
          case 120: {
            Room = input.ReadInt32();
            break;
          }
          case 128: {
            OfflineFishGold = input.ReadInt32();
            break;
          }
          case 136: {
            Vitality = input.ReadInt32();
            break;
          }
          case 144: {
            OfflineDiamond = input.ReadInt32();
            break;
          }
          case 152: {
            VipExpireTime = input.ReadInt32();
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
