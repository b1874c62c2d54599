/*
 * Holds one response message of eleven scalar fields, eight int32, two int64 and one float, and
 * converts it to and from the protocol buffers binary format. Parser creates an empty instance and
 * MergeFrom(CodedInputStream) fills it tag by tag, while CalculateSize and WriteTo walk the fields
 * in the same order with the same zero checks so the counted size equals the bytes written.
 * MergeFrom(other) copies only nonzero values across, and Equals, GetHashCode and Clone cover all
 * eleven fields plus _unknownFields. RemainingBattery, the only float, is sent as a fixed
 * four-byte value and compared by its bit pattern; all other fields are varints.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {
#region Messages
public sealed class ResIncubationLaboratory : pb::IMessage<ResIncubationLaboratory> {
    /// <summary>
    /// Static and shared; its factory hands each parse a fresh empty instance, so parsing never
    /// writes into an existing object.
    /// </summary>
    private static readonly pb::MessageParser<ResIncubationLaboratory> _parser = new pb::MessageParser<ResIncubationLaboratory>(() => new ResIncubationLaboratory());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResIncubationLaboratory> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 67 picks this message from the message list of ResponseReflection; the index must
      // match the message's position there or the descriptor describes a different message.
      get { return ResponseReflection.Descriptor.MessageTypes[67]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResIncubationLaboratory() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResIncubationLaboratory(ResIncubationLaboratory other) : this() {
      // The eleven fields are value types, so plain assignment copies them; only _unknownFields
      // needs Clone to keep the copy independent of the original.
      eggAcquisitionTime_ = other.eggAcquisitionTime_;
      remainingBattery_ = other.remainingBattery_;
      growth_ = other.growth_;
      itemId_ = other.itemId_;
      temperature_ = other.temperature_;
      radiation_ = other.radiation_;
      waterQuality_ = other.waterQuality_;
      nutrition_ = other.nutrition_;
      eggNum_ = other.eggNum_;
      speedUpTimes_ = other.speedUpTimes_;
      speedUpCooldown_ = other.speedUpCooldown_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResIncubationLaboratory Clone() {
      return new ResIncubationLaboratory(this);
    }

    /// <summary>Field number for the "eggAcquisitionTime" field.</summary>
    public const int EggAcquisitionTimeFieldNumber = 1;
    private long eggAcquisitionTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long EggAcquisitionTime {
      get { return eggAcquisitionTime_; }
      set {
        eggAcquisitionTime_ = value;
      }
    }

    /// <summary>Field number for the "remainingBattery" field.</summary>
    public const int RemainingBatteryFieldNumber = 2;
    /// <summary>
    /// The one float field: it is compared bitwise in Equals, sized as a constant 4 bytes, and sent
    /// with wire type 5 rather than as a varint.
    /// </summary>
    private float remainingBattery_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float RemainingBattery {
      get { return remainingBattery_; }
      set {
        remainingBattery_ = value;
      }
    }

    /// <summary>Field number for the "growth" field.</summary>
    public const int GrowthFieldNumber = 3;
    private int growth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Growth {
      get { return growth_; }
      set {
        growth_ = value;
      }
    }

    /// <summary>Field number for the "itemId" field.</summary>
    public const int ItemIdFieldNumber = 4;
    private int itemId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
      }
    }

    /// <summary>Field number for the "temperature" field.</summary>
    public const int TemperatureFieldNumber = 5;
    private int temperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Temperature {
      get { return temperature_; }
      set {
        temperature_ = value;
      }
    }

    /// <summary>Field number for the "radiation" field.</summary>
    public const int RadiationFieldNumber = 6;
    private int radiation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Radiation {
      get { return radiation_; }
      set {
        radiation_ = value;
      }
    }

    /// <summary>Field number for the "waterQuality" field.</summary>
    public const int WaterQualityFieldNumber = 7;
    private int waterQuality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int WaterQuality {
      get { return waterQuality_; }
      set {
        waterQuality_ = value;
      }
    }

    /// <summary>Field number for the "nutrition" field.</summary>
    public const int NutritionFieldNumber = 8;
    private int nutrition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Nutrition {
      get { return nutrition_; }
      set {
        nutrition_ = value;
      }
    }

    /// <summary>Field number for the "eggNum" field.</summary>
    public const int EggNumFieldNumber = 9;
    private int eggNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int EggNum {
      get { return eggNum_; }
      set {
        eggNum_ = value;
      }
    }

    /// <summary>Field number for the "speedUpTimes" field.</summary>
    public const int SpeedUpTimesFieldNumber = 10;
    private int speedUpTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SpeedUpTimes {
      get { return speedUpTimes_; }
      set {
        speedUpTimes_ = value;
      }
    }

    /// <summary>Field number for the "speedUpCooldown" field.</summary>
    public const int SpeedUpCooldownFieldNumber = 11;
    private long speedUpCooldown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SpeedUpCooldown {
      get { return speedUpCooldown_; }
      set {
        speedUpCooldown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResIncubationLaboratory);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResIncubationLaboratory other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the first mismatch returns false; unknown
      // fields must match as well for two messages to be equal.
      if (EggAcquisitionTime != other.EggAcquisitionTime) return false;
      // Compares the float bit patterns, so two NaNs with identical bits count as equal and 0.0
      // differs from -0.0, unlike the == used for the integer fields.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RemainingBattery, other.RemainingBattery)) return false;
      if (Growth != other.Growth) return false;
      if (ItemId != other.ItemId) return false;
      if (Temperature != other.Temperature) return false;
      if (Radiation != other.Radiation) return false;
      if (WaterQuality != other.WaterQuality) return false;
      if (Nutrition != other.Nutrition) return false;
      if (EggNum != other.EggNum) return false;
      if (SpeedUpTimes != other.SpeedUpTimes) return false;
      if (SpeedUpCooldown != other.SpeedUpCooldown) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (EggAcquisitionTime != 0L) hash ^= EggAcquisitionTime.GetHashCode();
      // -0.0 == 0F is true, so a negative zero is left out of the hash like positive zero, though
      // Equals tells the two apart; unequal instances may share a hash, so this stays consistent.
      if (RemainingBattery != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RemainingBattery);
      if (Growth != 0) hash ^= Growth.GetHashCode();
      if (ItemId != 0) hash ^= ItemId.GetHashCode();
      if (Temperature != 0) hash ^= Temperature.GetHashCode();
      if (Radiation != 0) hash ^= Radiation.GetHashCode();
      if (WaterQuality != 0) hash ^= WaterQuality.GetHashCode();
      if (Nutrition != 0) hash ^= Nutrition.GetHashCode();
      if (EggNum != 0) hash ^= EggNum.GetHashCode();
      if (SpeedUpTimes != 0) hash ^= SpeedUpTimes.GetHashCode();
      if (SpeedUpCooldown != 0L) hash ^= SpeedUpCooldown.GetHashCode();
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
      // Fields go out in ascending field number and any zero field is skipped, so an all-zero
      // message produces no bytes besides any unknown fields.
      if (EggAcquisitionTime != 0L) {
        // Each varint tag is the field number shifted left by three, e.g. 8 = 1 << 3 here and 88 =
        // 11 << 3 for SpeedUpCooldown; all tags stay below 128, so each one takes one byte, as
        // CalculateSize assumes.
        output.WriteRawTag(8);
        output.WriteInt64(EggAcquisitionTime);
      }
      // Tag 21 is field 2 with wire type 5 (2 << 3 | 5), a fixed 32-bit value; -0.0 passes the !=
      // 0F test as zero, so a negative zero is not written and reads back as 0.
      if (RemainingBattery != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(RemainingBattery);
      }
      if (Growth != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Growth);
      }
      if (ItemId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ItemId);
      }
      if (Temperature != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Temperature);
      }
      if (Radiation != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Radiation);
      }
      if (WaterQuality != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(WaterQuality);
      }
      if (Nutrition != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Nutrition);
      }
      if (EggNum != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(EggNum);
      }
      if (SpeedUpTimes != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(SpeedUpTimes);
      }
      if (SpeedUpCooldown != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(SpeedUpCooldown);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (EggAcquisitionTime != 0L) {
        // One tag byte plus the varint length of the long, e.g. 1,000,000 needs 20 bits at 7 per
        // byte, so 3 bytes and 1 + 3 = 4 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EggAcquisitionTime);
      }
      if (RemainingBattery != 0F) {
        // Tag byte plus the fixed 4 bytes of a float, whatever its value; this branch and the one
        // in WriteTo must test the same condition or the size and the bytes diverge.
        size += 1 + 4;
      }
      if (Growth != 0) {
        // Negative int32 values such as a Temperature of -1 are sign-extended on the wire and cost
        // 1 + 10 = 11 bytes; small positives like 50 cost 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Growth);
      }
      if (ItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
      }
      if (Temperature != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Temperature);
      }
      if (Radiation != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Radiation);
      }
      if (WaterQuality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WaterQuality);
      }
      if (Nutrition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Nutrition);
      }
      if (EggNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EggNum);
      }
      if (SpeedUpTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpeedUpTimes);
      }
      if (SpeedUpCooldown != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpeedUpCooldown);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResIncubationLaboratory other) {
      if (other == null) {
        return;
      }
      // Each field is copied only when other's value is nonzero, so merging can fill or overwrite
      // fields but never clear one back to zero.
      if (other.EggAcquisitionTime != 0L) {
        EggAcquisitionTime = other.EggAcquisitionTime;
      }
      // A negative zero counts as zero in this test and is not copied, keeping the current
      // RemainingBattery.
      if (other.RemainingBattery != 0F) {
        RemainingBattery = other.RemainingBattery;
      }
      if (other.Growth != 0) {
        Growth = other.Growth;
      }
      if (other.ItemId != 0) {
        ItemId = other.ItemId;
      }
      if (other.Temperature != 0) {
        Temperature = other.Temperature;
      }
      if (other.Radiation != 0) {
        Radiation = other.Radiation;
      }
      if (other.WaterQuality != 0) {
        WaterQuality = other.WaterQuality;
      }
      if (other.Nutrition != 0) {
        Nutrition = other.Nutrition;
      }
      if (other.EggNum != 0) {
        EggNum = other.EggNum;
      }
      if (other.SpeedUpTimes != 0) {
        SpeedUpTimes = other.SpeedUpTimes;
      }
      if (other.SpeedUpCooldown != 0L) {
        SpeedUpCooldown = other.SpeedUpCooldown;
      }
      // Unknown fields from both messages are combined rather than replaced, so nothing
      // unrecognised is lost in a merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of the input, which ends the loop; if a field appears more
      // than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags, including a known field number sent with an unexpected wire type,
            // are stored in _unknownFields and written back by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            EggAcquisitionTime = input.ReadInt64();
            break;
          }
          // Only the fixed32 form of field 2 matches here; field 2 sent as any other wire type
          // falls to default and leaves RemainingBattery unchanged.
          case 21: {
            RemainingBattery = input.ReadFloat();
            break;
          }
          case 24: {
            Growth = input.ReadInt32();
            break;
          }
          case 32: {
            ItemId = input.ReadInt32();
            break;
          }
          case 40: {
            Temperature = input.ReadInt32();
            break;
          }
          case 48: {
            Radiation = input.ReadInt32();
            break;
          }
          case 56: {
            WaterQuality = input.ReadInt32();
            break;
          }
          case 64: {
            Nutrition = input.ReadInt32();
            break;
          }
          case 72: {
            EggNum = input.ReadInt32();
            break;
          }
          case 80: {
            SpeedUpTimes = input.ReadInt32();
            break;
          }
          case 88: {
            // Case 88 reads field 11 as a 64-bit varint; a value written as int64 keeps its full
            // range, while a shorter read would truncate it.
            SpeedUpCooldown = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

#endregion

}
