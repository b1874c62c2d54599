#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResIncubationLaboratorySpeedUp : pb::IMessage<ResIncubationLaboratorySpeedUp>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResIncubationLaboratorySpeedUp> _parser = new pb::MessageParser<ResIncubationLaboratorySpeedUp>(() => new ResIncubationLaboratorySpeedUp());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResIncubationLaboratorySpeedUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratorySpeedUp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratorySpeedUp(ResIncubationLaboratorySpeedUp other) : this() {
      speedUpTimes_ = other.speedUpTimes_;
      speedUpCooldown_ = other.speedUpCooldown_;
      growth_ = other.growth_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResIncubationLaboratorySpeedUp Clone() {
      return new ResIncubationLaboratorySpeedUp(this);
    }

    /// <summary>Field number for the "speedUpTimes" field.</summary>
    public const int SpeedUpTimesFieldNumber = 1;
    private int speedUpTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SpeedUpTimes {
      get { return speedUpTimes_; }
      set {
        speedUpTimes_ = value;
      }
    }

    /// <summary>Field number for the "speedUpCooldown" field.</summary>
    public const int SpeedUpCooldownFieldNumber = 2;
    private long speedUpCooldown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long SpeedUpCooldown {
      get { return speedUpCooldown_; }
      set {
        speedUpCooldown_ = value;
      }
    }

    /// <summary>Field number for the "growth" field.</summary>
    public const int GrowthFieldNumber = 3;
    private int growth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Growth {
      get { return growth_; }
      set {
        growth_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResIncubationLaboratorySpeedUp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResIncubationLaboratorySpeedUp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SpeedUpTimes != other.SpeedUpTimes) return false;
      if (SpeedUpCooldown != other.SpeedUpCooldown) return false;
      if (Growth != other.Growth) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (SpeedUpTimes != 0) hash ^= SpeedUpTimes.GetHashCode();
      if (SpeedUpCooldown != 0L) hash ^= SpeedUpCooldown.GetHashCode();
      if (Growth != 0) hash ^= Growth.GetHashCode();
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
      if (SpeedUpTimes != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SpeedUpTimes);
      }
      if (SpeedUpCooldown != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SpeedUpCooldown);
      }
      if (Growth != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Growth);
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
      if (SpeedUpTimes != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SpeedUpTimes);
      }
      if (SpeedUpCooldown != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SpeedUpCooldown);
      }
      if (Growth != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Growth);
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
      if (SpeedUpTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpeedUpTimes);
      }
      if (SpeedUpCooldown != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpeedUpCooldown);
      }
      if (Growth != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Growth);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResIncubationLaboratorySpeedUp other) {
      if (other == null) {
        return;
      }
      if (other.SpeedUpTimes != 0) {
        SpeedUpTimes = other.SpeedUpTimes;
      }
      if (other.SpeedUpCooldown != 0L) {
        SpeedUpCooldown = other.SpeedUpCooldown;
      }
      if (other.Growth != 0) {
        Growth = other.Growth;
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
            SpeedUpTimes = input.ReadInt32();
            break;
          }
          case 16: {
            SpeedUpCooldown = input.ReadInt64();
            break;
          }
          case 24: {
            Growth = input.ReadInt32();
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
            SpeedUpTimes = input.ReadInt32();
            break;
          }
          case 16: {
            SpeedUpCooldown = input.ReadInt64();
            break;
          }
          case 24: {
            Growth = input.ReadInt32();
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
