/*
 * Holds one response message with an int DailyId, a list of RoleAsset rewards, an int Star and a
 * long NextResetTime, and converts it to and from the protocol buffers binary format. Parser
 * builds an empty instance and fills it through MergeFrom(CodedInputStream). Writing uses
 * CalculateSize for the length and WriteTo for the bytes, and both skip the same zero-valued
 * fields so the counted size matches the written bytes. Unrecognised fields are kept in
 * _unknownFields and written back after the known ones.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {
#region Messages
public sealed class ResEventDailyStar : pb::IMessage<ResEventDailyStar> {
    private static readonly pb::MessageParser<ResEventDailyStar> _parser = new pb::MessageParser<ResEventDailyStar>(() => new ResEventDailyStar());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResEventDailyStar> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 66 picks this message from the message list of ResponseReflection; it must match the
      // message's position there, or reflection and JSON output would describe another message's
      // fields.
      get { return ResponseReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEventDailyStar() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEventDailyStar(ResEventDailyStar other) : this() {
      dailyId_ = other.dailyId_;
      // Clone gives the copy its own list, so adding or removing rewards on either instance leaves
      // the other unchanged.
      rewards_ = other.rewards_.Clone();
      star_ = other.star_;
      nextResetTime_ = other.nextResetTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEventDailyStar Clone() {
      return new ResEventDailyStar(this);
    }

    /// <summary>Field number for the "dailyId" field.</summary>
    public const int DailyIdFieldNumber = 1;
    private int dailyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int DailyId {
      get { return dailyId_; }
      set {
        dailyId_ = value;
      }
    }

    /// <summary>Field number for the "rewards" field.</summary>
    public const int RewardsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), the length-delimited form each
    /// RoleAsset element is written and read with.
    /// </summary>
    private static readonly pb::FieldCodec<RoleAsset> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(18, RoleAsset.Parser);
    /// <summary>
    /// Readonly with a getter only: callers change the rewards in place through Rewards and can
    /// neither swap the list nor set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<RoleAsset> rewards_ = new pbc::RepeatedField<RoleAsset>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<RoleAsset> Rewards {
      get { return rewards_; }
    }

    /// <summary>Field number for the "star" field.</summary>
    public const int StarFieldNumber = 3;
    private int star_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    /// <summary>Field number for the "nextResetTime" field.</summary>
    public const int NextResetTimeFieldNumber = 4;
    private long nextResetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long NextResetTime {
      get { return nextResetTime_; }
      set {
        nextResetTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResEventDailyStar);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResEventDailyStar other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DailyId != other.DailyId) return false;
      if(!rewards_.Equals(other.rewards_)) return false;
      if (Star != other.Star) return false;
      if (NextResetTime != other.NextResetTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Zero fields are left out of the XOR, so an instance whose scalars are all zero hashes like
      // an empty one, consistent with Equals.
      int hash = 1;
      if (DailyId != 0) hash ^= DailyId.GetHashCode();
      hash ^= rewards_.GetHashCode();
      if (Star != 0) hash ^= Star.GetHashCode();
      if (NextResetTime != 0L) hash ^= NextResetTime.GetHashCode();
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
      // A zero DailyId is not written, so a reader cannot tell zero from absent and gets 0 back
      // either way; tag 8 is field 1 as a varint.
      if (DailyId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DailyId);
      }
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (Star != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Star);
      }
      if (NextResetTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(NextResetTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (DailyId != 0) {
        // One tag byte plus the varint length, e.g. DailyId 300 gives 1 + 2 = 3; a negative value
        // costs 1 + 10 because int32 varints are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyId);
      }
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (Star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Star);
      }
      if (NextResetTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextResetTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResEventDailyStar other) {
      if (other == null) {
        return;
      }
      if (other.DailyId != 0) {
        DailyId = other.DailyId;
      }
      // Rewards from other are appended, not substituted; the scalars overwrite only when other's
      // value is nonzero, so merging can never reset a field to zero.
      rewards_.Add(other.rewards_);
      if (other.Star != 0) {
        Star = other.Star;
      }
      if (other.NextResetTime != 0L) {
        NextResetTime = other.NextResetTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, ending the loop; a scalar seen twice keeps its
      // last value, while rewards accumulate.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not matched below, including a known field sent with another wire type, go into
            // _unknownFields so WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            DailyId = input.ReadInt32();
            break;
          }
          case 18: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
          case 24: {
            Star = input.ReadInt32();
            break;
          }
          case 32: {
            NextResetTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

#endregion

}
