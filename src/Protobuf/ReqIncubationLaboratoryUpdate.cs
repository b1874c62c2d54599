/*
 * Request message that carries one float and five int32 readings, each kept in a private backing
 * field behind a plain property. WriteTo sends only the readings that are not zero, each under its
 * own tag, and then any unknown fields kept from parsing. CalculateSize mirrors WriteTo branch for
 * branch, and MergeFrom(CodedInputStream) accepts exactly the tags WriteTo produces, so all three
 * must change together. Zero therefore also means absent: it is never sent, and merging a zero
 * never overwrites a value.
 */
#pragma warning disable 1591, 0612, 3021, 8981, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {
#region Messages
/// <summary>
///培养舱更新状态
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ReqIncubationLaboratoryUpdate : pb::IMessage<ReqIncubationLaboratoryUpdate>
{
  /// <summary>
  /// Built once and shared; its factory supplies the empty instance that parsing fills field by
  /// field.
  /// </summary>
  private static readonly pb::MessageParser<ReqIncubationLaboratoryUpdate> _parser = new pb::MessageParser<ReqIncubationLaboratoryUpdate>(() => new ReqIncubationLaboratoryUpdate());
  /// <summary>
  /// Holds tags this class does not recognize, so they survive a parse and are written back out by
  /// WriteTo.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReqIncubationLaboratoryUpdate> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks the descriptor by its position in the shared request descriptor's message list, so
    // this index has to match that list.
    get { return global::Protobuf.RequestReflection.Descriptor.MessageTypes[49]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryUpdate() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryUpdate(ReqIncubationLaboratoryUpdate other) : this() {
    // The six readings are value types and are assigned directly; only the unknown set goes
    // through its own Clone call.
    remainingBattery_ = other.remainingBattery_;
    growth_ = other.growth_;
    temperature_ = other.temperature_;
    radiation_ = other.radiation_;
    waterQuality_ = other.waterQuality_;
    nutrition_ = other.nutrition_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReqIncubationLaboratoryUpdate Clone() {
    return new ReqIncubationLaboratoryUpdate(this);
  }

  /// <summary>Field number for the "remaining_battery" field.</summary>
  public const int RemainingBatteryFieldNumber = 1;
  /// <summary>
  /// The setter stores any float as given, including negatives and NaN.
  /// </summary>
  private float remainingBattery_;
    /// <summary>
    ///剩余电量 0%-100%
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float RemainingBattery {
    get { return remainingBattery_; }
    set {
      remainingBattery_ = value;
    }
  }

  /// <summary>Field number for the "growth" field.</summary>
  public const int GrowthFieldNumber = 2;
  private int growth_;
    /// <summary>
    ///生长发育评分 0-100
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Growth {
    get { return growth_; }
    set {
      growth_ = value;
    }
  }

  /// <summary>Field number for the "temperature" field.</summary>
  public const int TemperatureFieldNumber = 3;
  private int temperature_;
    /// <summary>
    ///当前温度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Temperature {
    get { return temperature_; }
    set {
      temperature_ = value;
    }
  }

  /// <summary>Field number for the "radiation" field.</summary>
  public const int RadiationFieldNumber = 4;
  private int radiation_;
    /// <summary>
    ///辐射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Radiation {
    get { return radiation_; }
    set {
      radiation_ = value;
    }
  }

  /// <summary>Field number for the "water_quality" field.</summary>
  public const int WaterQualityFieldNumber = 5;
  private int waterQuality_;
    /// <summary>
    ///水质
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int WaterQuality {
    get { return waterQuality_; }
    set {
      waterQuality_ = value;
    }
  }

  /// <summary>Field number for the "nutrition" field.</summary>
  public const int NutritionFieldNumber = 6;
  private int nutrition_;
    /// <summary>
    ///营养
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Nutrition {
    get { return nutrition_; }
    set {
      nutrition_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReqIncubationLaboratoryUpdate);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReqIncubationLaboratoryUpdate other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares the float by bit pattern, so a NaN equals an identical NaN, while 0.0 and -0.0
    // compare unequal even though == treats them as equal.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RemainingBattery, other.RemainingBattery)) return false;
    if (Growth != other.Growth) return false;
    if (Temperature != other.Temperature) return false;
    if (Radiation != other.Radiation) return false;
    if (WaterQuality != other.WaterQuality) return false;
    if (Nutrition != other.Nutrition) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Zero readings are skipped, so a default instance hashes to 1; XOR makes the result
    // independent of the order in which fields are folded in.
    if (RemainingBattery != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RemainingBattery);
    if (Growth != 0) hash ^= Growth.GetHashCode();
    if (Temperature != 0) hash ^= Temperature.GetHashCode();
    if (Radiation != 0) hash ^= Radiation.GetHashCode();
    if (WaterQuality != 0) hash ^= WaterQuality.GetHashCode();
    if (Nutrition != 0) hash ^= Nutrition.GetHashCode();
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
    // Tag 13 is field 1 with wire type 5, ((1 << 3) | 5), a fixed four-byte float; since -0.0F ==
    // 0F holds, a negative zero is not written and reads back as 0.
    if (RemainingBattery != 0F) {
      output.WriteRawTag(13);
      output.WriteFloat(RemainingBattery);
    }
    if (Growth != 0) {
      // Tag 16 is field 2 with varint wire type 0, ((2 << 3) | 0); the same rule gives 24, 32, 40
      // and 48 for fields 3 to 6 below.
      output.WriteRawTag(16);
      // WriteInt32 sign-extends negative values, so a negative reading costs ten bytes after its
      // tag.
      output.WriteInt32(Growth);
    }
    if (Temperature != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Temperature);
    }
    if (Radiation != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Radiation);
    }
    if (WaterQuality != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(WaterQuality);
    }
    if (Nutrition != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Nutrition);
    }
    // Unknown fields are written after all known ones.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (RemainingBattery != 0F) {
      // One tag byte plus four fixed bytes whatever the value, matching WriteFloat.
      size += 1 + 4;
    }
    if (Growth != 0) {
      // Varint length: Growth 100 gives 1 + 1 = 2 bytes, Growth 200 gives 1 + 2 = 3 bytes, and any
      // negative value gives 1 + 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Growth);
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
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReqIncubationLaboratoryUpdate other) {
    // A null other leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so merging an update whose Growth is 0 keeps this instance's
    // Growth; no reading can be reset to 0 by merging.
    if (other.RemainingBattery != 0F) {
      RemainingBattery = other.RemainingBattery;
    }
    if (other.Growth != 0) {
      Growth = other.Growth;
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
    // The other's unknown fields are added to this instance's set, so tags from both sources are
    // kept.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at end of input; when a field appears twice, the later value
    // overwrites the earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below ends up here, including a known field number sent with
          // another wire type, such as field 1 as a varint (tag 8), and is kept rather than read
          // into a property.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Each case tag equals the one WriteTo emits for that field, so a written message parses
        // back to the same readings.
        case 13: {
          RemainingBattery = input.ReadFloat();
          break;
        }
        case 16: {
          Growth = input.ReadInt32();
          break;
        }
        case 24: {
          Temperature = input.ReadInt32();
          break;
        }
        case 32: {
          Radiation = input.ReadInt32();
          break;
        }
        case 40: {
          WaterQuality = input.ReadInt32();
          break;
        }
        case 48: {
          Nutrition = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
