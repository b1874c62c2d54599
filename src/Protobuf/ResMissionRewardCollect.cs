/*
 * Holds one response message with three int fields, TypeId, MissionId and CollectType, a bool
 * DeliveryEnabled and a list of RoleAsset rewards, and converts it to and from the protocol
 * buffers binary format. Parser creates an empty instance for MergeFrom(CodedInputStream) to fill,
 * while CalculateSize and WriteTo apply the same zero and false checks so the computed length
 * matches the written bytes. Merging from another instance overwrites only nonzero or true values
 * and appends rewards. Unrecognised fields survive a round trip through _unknownFields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {
#region Messages
public sealed class ResMissionRewardCollect : pb::IMessage<ResMissionRewardCollect> {
    private static readonly pb::MessageParser<ResMissionRewardCollect> _parser = new pb::MessageParser<ResMissionRewardCollect>(() => new ResMissionRewardCollect());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResMissionRewardCollect> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 65 picks this message from the message list of ResponseReflection and must match its
      // position there, or reflection would report another message's fields.
      get { return ResponseReflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResMissionRewardCollect() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResMissionRewardCollect(ResMissionRewardCollect other) : this() {
      typeId_ = other.typeId_;
      missionId_ = other.missionId_;
      collectType_ = other.collectType_;
      deliveryEnabled_ = other.deliveryEnabled_;
      // Clone gives the copy its own rewards list, so changes to one instance's Rewards do not
      // show in the other.
      rewards_ = other.rewards_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResMissionRewardCollect Clone() {
      return new ResMissionRewardCollect(this);
    }

    /// <summary>Field number for the "typeId" field.</summary>
    public const int TypeIdFieldNumber = 1;
    private int typeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TypeId {
      get { return typeId_; }
      set {
        typeId_ = value;
      }
    }

    /// <summary>Field number for the "missionId" field.</summary>
    public const int MissionIdFieldNumber = 2;
    private int missionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MissionId {
      get { return missionId_; }
      set {
        missionId_ = value;
      }
    }

    /// <summary>Field number for the "collectType" field.</summary>
    public const int CollectTypeFieldNumber = 3;
    private int collectType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CollectType {
      get { return collectType_; }
      set {
        collectType_ = value;
      }
    }

    /// <summary>Field number for the "deliveryEnabled" field.</summary>
    public const int DeliveryEnabledFieldNumber = 4;
    /// <summary>
    /// Written as a one-byte varint under tag 32 only when true; false is the default and is sent
    /// as nothing, so it cannot be told apart from absent.
    /// </summary>
    private bool deliveryEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool DeliveryEnabled {
      get { return deliveryEnabled_; }
      set {
        deliveryEnabled_ = value;
      }
    }

    /// <summary>Field number for the "rewards" field.</summary>
    public const int RewardsFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2), the length-delimited form used for
    /// every RoleAsset element.
    /// </summary>
    private static readonly pb::FieldCodec<RoleAsset> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(42, RoleAsset.Parser);
    /// <summary>
    /// Readonly with no setter: callers edit the rewards in place through Rewards and cannot
    /// replace the list or make it null.
    /// </summary>
    private readonly pbc::RepeatedField<RoleAsset> rewards_ = new pbc::RepeatedField<RoleAsset>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<RoleAsset> Rewards {
      get { return rewards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResMissionRewardCollect);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResMissionRewardCollect other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TypeId != other.TypeId) return false;
      if (MissionId != other.MissionId) return false;
      if (CollectType != other.CollectType) return false;
      if (DeliveryEnabled != other.DeliveryEnabled) return false;
      // RepeatedField equality compares the elements pairwise in order, so the same rewards in a
      // different order make the messages unequal.
      if(!rewards_.Equals(other.rewards_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (TypeId != 0) hash ^= TypeId.GetHashCode();
      if (MissionId != 0) hash ^= MissionId.GetHashCode();
      if (CollectType != 0) hash ^= CollectType.GetHashCode();
      // False is left out of the hash just as it is left off the wire, so a default instance and
      // one with DeliveryEnabled false hash alike.
      if (DeliveryEnabled != false) hash ^= DeliveryEnabled.GetHashCode();
      hash ^= rewards_.GetHashCode();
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
      if (TypeId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TypeId);
      }
      if (MissionId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MissionId);
      }
      if (CollectType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CollectType);
      }
      if (DeliveryEnabled != false) {
        output.WriteRawTag(32);
        output.WriteBool(DeliveryEnabled);
      }
      // Rewards follow the four scalars, keeping ascending field order; each element is written
      // under its own tag 42 and an empty list writes nothing.
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (TypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeId);
      }
      if (MissionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MissionId);
      }
      if (CollectType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CollectType);
      }
      if (DeliveryEnabled != false) {
        // One tag byte plus one byte for the true value; this matches WriteTo only because both
        // skip false.
        size += 1 + 1;
      }
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResMissionRewardCollect other) {
      if (other == null) {
        return;
      }
      if (other.TypeId != 0) {
        TypeId = other.TypeId;
      }
      if (other.MissionId != 0) {
        MissionId = other.MissionId;
      }
      if (other.CollectType != 0) {
        CollectType = other.CollectType;
      }
      if (other.DeliveryEnabled != false) {
        DeliveryEnabled = other.DeliveryEnabled;
      }
      // Rewards are appended after the existing ones, so merging the same message twice duplicates
      // its rewards.
      rewards_.Add(other.rewards_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, ending the loop; repeated scalar fields keep
      // the last value, while rewards keep growing.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            TypeId = input.ReadInt32();
            break;
          }
          case 16: {
            MissionId = input.ReadInt32();
            break;
          }
          case 24: {
            CollectType = input.ReadInt32();
            break;
          }
          case 32: {
            // Any nonzero varint reads as true, so a sender's 1 or a larger value both set
            // DeliveryEnabled.
            DeliveryEnabled = input.ReadBool();
            break;
          }
          case 42: {
            // Each occurrence of tag 42 adds one parsed RoleAsset to the end of the list, so
            // entries keep their wire order.
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
        }
      }
    }

  }

#endregion

}
