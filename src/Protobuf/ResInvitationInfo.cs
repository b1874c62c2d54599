#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ResInvitationInfo : pb::IMessage<ResInvitationInfo>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<ResInvitationInfo> _parser = new pb::MessageParser<ResInvitationInfo>(() => new ResInvitationInfo());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResInvitationInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protobuf.ResponseReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResInvitationInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResInvitationInfo(ResInvitationInfo other) : this() {
      inviter_ = other.inviter_ != null ? other.inviter_.Clone() : null;
      invitees_ = other.invitees_.Clone();
      allBonus_ = other.allBonus_;
      undrawnBonus_ = other.undrawnBonus_;
      visitorsToday_ = other.visitorsToday_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResInvitationInfo Clone() {
      return new ResInvitationInfo(this);
    }

    /// <summary>Field number for the "inviter" field.</summary>
    public const int InviterFieldNumber = 1;
    private global::Protobuf.HumanSimpleInfo inviter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Protobuf.HumanSimpleInfo Inviter {
      get { return inviter_; }
      set {
        inviter_ = value;
      }
    }

    /// <summary>Field number for the "invitees" field.</summary>
    public const int InviteesFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Protobuf.InviteeInfo> _repeated_invitees_codec
        = pb::FieldCodec.ForMessage(18, global::Protobuf.InviteeInfo.Parser);
    private readonly pbc::RepeatedField<global::Protobuf.InviteeInfo> invitees_ = new pbc::RepeatedField<global::Protobuf.InviteeInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Protobuf.InviteeInfo> Invitees {
      get { return invitees_; }
    }

    /// <summary>Field number for the "allBonus" field.</summary>
    public const int AllBonusFieldNumber = 3;
    private int allBonus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int AllBonus {
      get { return allBonus_; }
      set {
        allBonus_ = value;
      }
    }

    /// <summary>Field number for the "undrawnBonus" field.</summary>
    public const int UndrawnBonusFieldNumber = 4;
    private int undrawnBonus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int UndrawnBonus {
      get { return undrawnBonus_; }
      set {
        undrawnBonus_ = value;
      }
    }

    /// <summary>Field number for the "visitorsToday" field.</summary>
    public const int VisitorsTodayFieldNumber = 5;
    private int visitorsToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VisitorsToday {
      get { return visitorsToday_; }
      set {
        visitorsToday_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResInvitationInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResInvitationInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Inviter, other.Inviter)) return false;
      if(!invitees_.Equals(other.invitees_)) return false;
      if (AllBonus != other.AllBonus) return false;
      if (UndrawnBonus != other.UndrawnBonus) return false;
      if (VisitorsToday != other.VisitorsToday) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (inviter_ != null) hash ^= Inviter.GetHashCode();
      hash ^= invitees_.GetHashCode();
      if (AllBonus != 0) hash ^= AllBonus.GetHashCode();
      if (UndrawnBonus != 0) hash ^= UndrawnBonus.GetHashCode();
      if (VisitorsToday != 0) hash ^= VisitorsToday.GetHashCode();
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
      if (inviter_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Inviter);
      }
      invitees_.WriteTo(output, _repeated_invitees_codec);
      if (AllBonus != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AllBonus);
      }
      if (UndrawnBonus != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UndrawnBonus);
      }
      if (VisitorsToday != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(VisitorsToday);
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
      if (inviter_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Inviter);
      }
      invitees_.WriteTo(ref output, _repeated_invitees_codec);
      if (AllBonus != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AllBonus);
      }
      if (UndrawnBonus != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UndrawnBonus);
      }
      if (VisitorsToday != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(VisitorsToday);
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
      if (inviter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Inviter);
      }
      size += invitees_.CalculateSize(_repeated_invitees_codec);
      if (AllBonus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllBonus);
      }
      if (UndrawnBonus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UndrawnBonus);
      }
      if (VisitorsToday != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VisitorsToday);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResInvitationInfo other) {
      if (other == null) {
        return;
      }
      if (other.inviter_ != null) {
        if (inviter_ == null) {
          Inviter = new global::Protobuf.HumanSimpleInfo();
        }
        Inviter.MergeFrom(other.Inviter);
      }
      invitees_.Add(other.invitees_);
      if (other.AllBonus != 0) {
        AllBonus = other.AllBonus;
      }
      if (other.UndrawnBonus != 0) {
        UndrawnBonus = other.UndrawnBonus;
      }
      if (other.VisitorsToday != 0) {
        VisitorsToday = other.VisitorsToday;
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
            if (inviter_ == null) {
              Inviter = new global::Protobuf.HumanSimpleInfo();
            }
            input.ReadMessage(Inviter);
            break;
          }
          case 18: {
            invitees_.AddEntriesFrom(input, _repeated_invitees_codec);
            break;
          }
          case 24: {
            AllBonus = input.ReadInt32();
            break;
          }
          case 32: {
            UndrawnBonus = input.ReadInt32();
            break;
          }
          case 40: {
            VisitorsToday = input.ReadInt32();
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
            if (inviter_ == null) {
              Inviter = new global::Protobuf.HumanSimpleInfo();
            }
            input.ReadMessage(Inviter);
            break;
          }
          case 18: {
            invitees_.AddEntriesFrom(ref input, _repeated_invitees_codec);
            break;
          }
          case 24: {
            AllBonus = input.ReadInt32();
            break;
          }
          case 32: {
            UndrawnBonus = input.ReadInt32();
            break;
          }
          case 40: {
            VisitorsToday = input.ReadInt32();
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
