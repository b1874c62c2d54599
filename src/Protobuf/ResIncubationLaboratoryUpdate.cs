#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResIncubationLaboratoryUpdate : pb::IMessage<ResIncubationLaboratoryUpdate>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResIncubationLaboratoryUpdate> _parser = new pb::MessageParser<ResIncubationLaboratoryUpdate>(() => new ResIncubationLaboratoryUpdate());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResIncubationLaboratoryUpdate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratoryUpdate() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratoryUpdate(ResIncubationLaboratoryUpdate other) : this() {
      remainingBattery_ = other.remainingBattery_;
      growth_ = other.growth_;
      temperature_ = other.temperature_;
      radiation_ = other.radiation_;
      waterQuality_ = other.waterQuality_;
      nutrition_ = other.nutrition_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratoryUpdate Clone() {
      return new ResIncubationLaboratoryUpdate(this);
    }

    /// <summary>Field number for the "remainingBattery" field.</summary>
    public const int RemainingBatteryFieldNumber = 1;
    private float remainingBattery_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float RemainingBattery {
      get { return remainingBattery_; }
      set {
        remainingBattery_ = value;
      }
    }

    /// <summary>Field number for the "growth" field.</summary>
    public const int GrowthFieldNumber = 2;
    private int growth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Growth {
      get { return growth_; }
      set {
        growth_ = value;
      }
    }

    /// <summary>Field number for the "temperature" field.</summary>
    public const int TemperatureFieldNumber = 3;
    private int temperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Temperature {
      get { return temperature_; }
      set {
        temperature_ = value;
      }
    }

    /// <summary>Field number for the "radiation" field.</summary>
    public const int RadiationFieldNumber = 4;
    private int radiation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Radiation {
      get { return radiation_; }
      set {
        radiation_ = value;
      }
    }

    /// <summary>Field number for the "waterQuality" field.</summary>
    public const int WaterQualityFieldNumber = 5;
    private int waterQuality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int WaterQuality {
      get { return waterQuality_; }
      set {
        waterQuality_ = value;
      }
    }

    /// <summary>Field number for the "nutrition" field.</summary>
    public const int NutritionFieldNumber = 6;
    private int nutrition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Nutrition {
      get { return nutrition_; }
      set {
        nutrition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResIncubationLaboratoryUpdate);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResIncubationLaboratoryUpdate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RemainingBattery, other.RemainingBattery)) return false;
      if (Growth != other.Growth) return false;
      if (Temperature != other.Temperature) return false;
      if (Radiation != other.Radiation) return false;
      if (WaterQuality != other.WaterQuality) return false;
      if (Nutrition != other.Nutrition) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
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
      if (RemainingBattery != 0F) {
        output.WriteRawTag(13);
        output.WriteFloat(RemainingBattery);
      }
      if (Growth != 0) {
        output.WriteRawTag(16);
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
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RemainingBattery != 0F) {
        output.WriteRawTag(13);
        output.WriteFloat(RemainingBattery);
      }
      if (Growth != 0) {
        output.WriteRawTag(16);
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
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RemainingBattery != 0F) {
        size += 1 + 4;
      }
      if (Growth != 0) {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResIncubationLaboratoryUpdate other) {
      if (other == null) {
        return;
      }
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
    #endif

  }

  #endregion

}

#endregion Designer generated code
