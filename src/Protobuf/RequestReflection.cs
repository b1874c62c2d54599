/*
 * Builds the protobuf FileDescriptor for Request.proto once per process and exposes it through a
 * read-only static property. A static constructor decodes an embedded Base64 text into bytes. It
 * passes those bytes to FileDescriptor.FromGeneratedCode with an empty dependency array and a
 * table that pairs each request message class with its parser and the CLR property names of its
 * fields. The runtime runs that constructor before the first access to Descriptor, so the property
 * never returns an unset field. The class holds no other state and needs no call order from its
 * users.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Protobuf {

  /// <summary>Holder for reflection information generated from Request.proto</summary>
  public static class RequestReflection {
    #region Descriptor
    /// <summary>File descriptor for Request.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // No lock is needed here because the runtime finishes the static constructor before any
      // thread can read this getter, and it runs that constructor at most once. If the constructor
      // throws, for example on malformed Base64 or on a table that does not match the descriptor,
      // every later access to this class fails with TypeInitializationException instead of
      // returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned only once, inside the static constructor below, and nothing in this
    /// class writes it again. After type initialization it therefore stays the same instance for
    /// the life of the process, and all readers through Descriptor share that one object.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The constructor runs its two steps in a fixed order. It first turns the text into bytes,
    /// then builds the descriptor from them, because FromGeneratedCode needs the complete byte
    /// array before it can resolve any message. Both steps run inside type initialization, so a
    /// failure in either one makes the whole class unusable rather than leaving it partly set up.
    /// </summary>
    static RequestReflection() {
      // The chunks are joined with string.Concat in exactly the order they appear. Splitting the
      // text across lines only keeps each line short; the Base64 decoder sees one continuous
      // string. Reordering, dropping or editing a single chunk either makes FromBase64String throw
      // FormatException or yields bytes that FromGeneratedCode cannot match to the message table
      // further down. Treat the text as opaque and replace it only as a whole.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1SZXF1ZXN0LnByb3RvEghwcm90b2J1ZiJ/Cg5SZXFQbGF5ZXJMb2dpbhIP",
            "CgdhY2NvdW50GAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEg0KBWFnZW50GAMg",
            "ASgJEhEKCWFnZW50TWV0YRgEIAEoCRIVCg1jbGllbnRWZXJzaW9uGAUgASgJ",
            "EhEKCWV4dHJhSnNvbhgGIAEoCSInChJSZXFFeGNoYW5nZU9wZXJhdGUSEQoJ",
            "dHlwZVN0YWdlGAEgASgFIiEKDlJlcUZpbmlzaEd1aWRlEg8KB2d1aWRlSWQY",
            "ASABKAUiEwoRUmVxRXhoaWJpdGlvbkluZm8iFwoVUmVxRXhoaWJpdGlvbklu",
            "Zm9MaXN0IisKE1JlcUV4aGliaXRpb25VbmxvY2sSFAoMZXhoaWJpdGlvbklk",
            "GAEgASgFIlkKFUV4aGliaXRpb25FeHRyYVVwZGF0ZRIOCgZpdGVtSWQYASAB",
            "KAUSDwoHaXRlbU51bRgCIAEoBRIRCglpdGVtSW5kZXgYAyABKAUSDAoEdXVp",
            "ZBgEIAEoCSKQAQoTUmVxRXhoaWJpdGlvblVwZGF0ZRIOCgZpdGVtSWQYASAB",
            "KAUSDwoHaXRlbU51bRgCIAEoBRIUCgxleGhpYml0aW9uSWQYAyABKAUSLwoG",
            "ZXh0cmFzGAQgAygLMh8ucHJvdG9idWYuRXhoaWJpdGlvbkV4dHJhVXBkYXRl",
            "EhEKCWl0ZW1JbmRleBgFIAEoBSIOCgxSZXFDcmVhdGVSZXAiEAoOUmVxRGln",
            "VHJlYXN1cmUiDgoMUmVxQWRkU2hvdmVsIicKFVJlcUludml0YXRpb25XaXRo",
            "ZHJhdxIOCgZhbW91bnQYASABKAUiJwoVUmVxR2V0TW9uZXlGcm9tR3JvdW5k",
            "Eg4KBmFtb3VudBgBIAEoAyIyCg5SZXFNb25leUNoYW5nZRIQCghjdXJyZW5j",
            "eRgBIAEoBRIOCgZhbW91bnQYAiABKAMiJAoPUmVxU2tpbGxVcGdyYWRlEhEK",
            "CXNraWxsVHlwZRgBIAEoBSIZChdSZXFPZmZsaW5lUmV3YXJkQ29sbGVjdCIR",
            "Cg9SZXFSZWNoYXJnZUxpc3QiQgoOUmVxUmVjaGFyZ2VCdXkSDgoGaXRlbVNu",
            "GAEgASgFEhAKCHBsYXRmb3JtGAIgASgJEg4KBmNoYW5lbBgDIAEoCSInChRS",
            "ZXFSZWNoYXJnZUJ1eVJlc3VsdBIPCgdvcmRlcklkGAEgASgJIlsKFFJlcVJl",
            "Y2hhcmdlQnV5Tm90aWNlEhAKCHBsYXRmb3JtGAEgASgJEg8KB2NoYW5uZWwY",
            "AiABKAkSDwoHb3JkZXJJZBgDIAEoCRIPCgdwYXlEYXRhGAQgASgJIhAKDlJl",
            "cUxvdHRlcnlMaXN0IjgKDlJlcUxvdHRlcnlEcmF3Eg4KBnR5cGVJZBgBIAEo",
            "BRIWCg50dXJudGFibGVUb2tlbhgCIAEoCSI2ChNSZXFMb3R0ZXJ5VHVybnRh",
            "YmxlEg4KBnR5cGVJZBgBIAEoBRIPCgdzdGFnZUlkGAIgASgFIn4KDVJlcVBs",
            "YXllckJpbmQSDwoHYWNjb3VudBgBIAEoCRIQCghwYXNzd29yZBgCIAEoCRIN",
            "CgVhZ2VudBgDIAEoCRIRCglhZ2VudE1ldGEYBCABKAkSFQoNY2xpZW50VmVy",
            "c2lvbhgFIAEoCRIRCglleHRyYUpzb24YBiABKAkiDQoLUmVxU2hvcExpc3Qi",
            "IAoOUmVxU2hvcFVwZ3JhZGUSDgoGc2hvcElkGAEgASgFIk0KElJlcVNob3BT",
            "dG9ja0NoYW5nZRIOCgZzaG9wSWQYASABKAUSEgoKc2hvcEl0ZW1JZBgCIAEo",
            "BRITCgtzaG9wSXRlbU51bRgDIAEoBSJACg9HYW1lQ29uZGl0aW9uSWQSFQoN",
            "Y29uZGl0aW9uVHlwZRgBIAEoBRIWCg5jb25kaXRpb25QYXJhbRgCIAEoBSJG",
            "ChVSZXFHYW1lQ29uZGl0aW9uUXVlcnkSLQoKY29uZGl0aW9ucxgBIAMoCzIZ",
            "LnByb3RvYnVmLkdhbWVDb25kaXRpb25JZCJcChZSZXFHYW1lQ29uZGl0aW9u",
            "VXBkYXRlEiwKCWNvbmRpdGlvbhgBIAEoCzIZLnByb3RvYnVmLkdhbWVDb25k",
            "aXRpb25JZBIUCgxpbmNyZWFzZW1lbnQYAiABKAUiVwoYUmVxR2FtZUNvbmRp",
            "dGlvblVwZGF0ZVRvEiwKCWNvbmRpdGlvbhgBIAEoCzIZLnByb3RvYnVmLkdh",
            "bWVDb25kaXRpb25JZBINCgV2YWx1ZRgCIAEoBSIdCgpSZXFCYWdJbmZvEg8K",
            "B2JhZ1R5cGUYASABKAUidAoQUmVxQmFnSXRlbVVwZGF0ZRIOCgZpdGVtSWQY",
            "ASABKAUSDwoHaXRlbVN1bRgCIAEoBRIMCgR1dWlkGAMgASgJEhIKCmV4aGli",
            "aXRpb24YBCABKAUSDAoEaGFsbBgFIAEoBRIPCgdiYWdUeXBlGAYgASgFIiUK",
            "EFJlcUVxdWlwbWVudEluZm8SEQoJZXF1aXBUeXBlGAEgASgFIjUKElJlcUVx",
            "dWlwbWVudFN3aXRjaBIRCgllcXVpcFR5cGUYASABKAUSDAoEdHlwZRgCIAEo",
            "BSJIChNSZXFFcXVpcG1lbnRVcGdyYWRlEhEKCWVxdWlwVHlwZRgBIAEoBRIM",
            "CgR0eXBlGAIgASgFEhAKCGN1cnJlbmN5GAMgASgFIhkKF1JlcUV4aGliaXRp",
            "b25Sb29tVW5sb2NrIi4KClJlcUl0ZW1CdXkSDgoGaXRlbUlkGAEgASgFEhAK",
            "CGl0ZW1UeXBlGAIgASgFIjAKEVJlcVZpdGFsaXR5VXBkYXRlEhsKE3ZpdGFs",
            "aXR5Q2hhbmdlVmFsdWUYASABKAUiGQoXUmVxRXZlbnRMb2dpblJld2FyZElu",
            "Zm8iHAoaUmVxRXZlbnRMb2dpblJld2FyZENvbGxlY3QiVgoaUmVxRXhoaWJp",
            "dGlvblJld2FyZENvbGxlY3QSFAoMZXhoaWJpdGlvbklkGAEgASgFEhIKCnJl",
            "d2FyZFR5cGUYAiABKAUSDgoGcm9vbUlkGAMgASgFIh8KC1JlcVJhbmtMaXN0",
            "EhAKCHJhbmtUeXBlGAEgASgFIigKFlJlcU1pc3Npb25SZXdhcmRTdGF0dXMS",
            "DgoGdHlwZUlkGAEgASgFImoKF1JlcU1pc3Npb25SZXdhcmRDb2xsZWN0Eg4K",
            "BnR5cGVJZBgBIAEoBRIRCgltaXNzaW9uSWQYAiABKAUSEwoLY29sbGVjdFR5",
            "cGUYAyABKAUSFwoPZGVsaXZlcnlFbmFibGVkGAQgASgIIhMKEVJlcUV2ZW50",
            "RGFpbHlTdGFyIhkKF1JlcUluY3ViYXRpb25MYWJvcmF0b3J5IjMKIVJlcUlu",
            "Y3ViYXRpb25MYWJvcmF0b3J5Q29sbGVjdEVnZxIOCgZ3aXRoQWQYASABKAgi",
            "HwodUmVxSW5jdWJhdGlvbkxhYm9yYXRvcnlQdXRFZ2cimgEKHVJlcUluY3Vi",
            "YXRpb25MYWJvcmF0b3J5VXBkYXRlEhgKEHJlbWFpbmluZ0JhdHRlcnkYASAB",
            "KAISDgoGZ3Jvd3RoGAIgASgFEhMKC3RlbXBlcmF0dXJlGAMgASgFEhEKCXJh",
            "ZGlhdGlvbhgEIAEoBRIUCgx3YXRlclF1YWxpdHkYBSABKAUSEQoJbnV0cml0",
            "aW9uGAYgASgFIiQKIlJlcUluY3ViYXRpb25MYWJvcmF0b3J5Q29sbGVjdEZp",
            "c2giIAoeUmVxSW5jdWJhdGlvbkxhYm9yYXRvcnlTcGVlZFVwIh4KDlJlcUNv",
            "bmZpZ1F1ZXJ5EgwKBGtleXMYASADKAkiEAoOUmVxTWlzc2lvbkxpc3RCKAoY",
            "Y29tLmppYXRhaWdhbWUubXNnLnByb3RvQgxSZXF1ZXN0UHJvdG9iBnByb3Rv",
            "Mw=="));
      // Its arguments are the decoded bytes, an empty FileDescriptor array (no dependency
      // descriptors are passed), and a root GeneratedClrTypeInfo. The root's null CLR type stands
      // for the file itself, and its inner array lists the message classes. The library pairs the
      // entries with the descriptor's messages by position. It then binds each name in a property
      // array, by reflection, to the field in the same position. For example, ReqMoneyChange lists
      // Currency then Amount, so Currency binds to its first field and Amount to its second.
      // Classes with null names, such as ReqExhibitionInfo, have no fields. The four trailing
      // nulls mean no oneofs, nested enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqPlayerLogin), global::Protobuf.ReqPlayerLogin.Parser, new[]{ "Account", "Password", "Agent", "AgentMeta", "ClientVersion", "ExtraJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExchangeOperate), global::Protobuf.ReqExchangeOperate.Parser, new[]{ "TypeStage" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqFinishGuide), global::Protobuf.ReqFinishGuide.Parser, new[]{ "GuideId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionInfo), global::Protobuf.ReqExhibitionInfo.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionInfoList), global::Protobuf.ReqExhibitionInfoList.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionUnlock), global::Protobuf.ReqExhibitionUnlock.Parser, new[]{ "ExhibitionId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ExhibitionExtraUpdate), global::Protobuf.ExhibitionExtraUpdate.Parser, new[]{ "ItemId", "ItemNum", "ItemIndex", "Uuid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionUpdate), global::Protobuf.ReqExhibitionUpdate.Parser, new[]{ "ItemId", "ItemNum", "ExhibitionId", "Extras", "ItemIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqCreateRep), global::Protobuf.ReqCreateRep.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqDigTreasure), global::Protobuf.ReqDigTreasure.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqAddShovel), global::Protobuf.ReqAddShovel.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqInvitationWithdraw), global::Protobuf.ReqInvitationWithdraw.Parser, new[]{ "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqGetMoneyFromGround), global::Protobuf.ReqGetMoneyFromGround.Parser, new[]{ "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqMoneyChange), global::Protobuf.ReqMoneyChange.Parser, new[]{ "Currency", "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqSkillUpgrade), global::Protobuf.ReqSkillUpgrade.Parser, new[]{ "SkillType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqOfflineRewardCollect), global::Protobuf.ReqOfflineRewardCollect.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqRechargeList), global::Protobuf.ReqRechargeList.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqRechargeBuy), global::Protobuf.ReqRechargeBuy.Parser, new[]{ "ItemSn", "Platform", "Chanel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqRechargeBuyResult), global::Protobuf.ReqRechargeBuyResult.Parser, new[]{ "OrderId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqRechargeBuyNotice), global::Protobuf.ReqRechargeBuyNotice.Parser, new[]{ "Platform", "Channel", "OrderId", "PayData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqLotteryList), global::Protobuf.ReqLotteryList.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqLotteryDraw), global::Protobuf.ReqLotteryDraw.Parser, new[]{ "TypeId", "TurntableToken" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqLotteryTurntable), global::Protobuf.ReqLotteryTurntable.Parser, new[]{ "TypeId", "StageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqPlayerBind), global::Protobuf.ReqPlayerBind.Parser, new[]{ "Account", "Password", "Agent", "AgentMeta", "ClientVersion", "ExtraJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqShopList), global::Protobuf.ReqShopList.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqShopUpgrade), global::Protobuf.ReqShopUpgrade.Parser, new[]{ "ShopId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqShopStockChange), global::Protobuf.ReqShopStockChange.Parser, new[]{ "ShopId", "ShopItemId", "ShopItemNum" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.GameConditionId), global::Protobuf.GameConditionId.Parser, new[]{ "ConditionType", "ConditionParam" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqGameConditionQuery), global::Protobuf.ReqGameConditionQuery.Parser, new[]{ "Conditions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqGameConditionUpdate), global::Protobuf.ReqGameConditionUpdate.Parser, new[]{ "Condition", "Increasement" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqGameConditionUpdateTo), global::Protobuf.ReqGameConditionUpdateTo.Parser, new[]{ "Condition", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqBagInfo), global::Protobuf.ReqBagInfo.Parser, new[]{ "BagType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqBagItemUpdate), global::Protobuf.ReqBagItemUpdate.Parser, new[]{ "ItemId", "ItemSum", "Uuid", "Exhibition", "Hall", "BagType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEquipmentInfo), global::Protobuf.ReqEquipmentInfo.Parser, new[]{ "EquipType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEquipmentSwitch), global::Protobuf.ReqEquipmentSwitch.Parser, new[]{ "EquipType", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEquipmentUpgrade), global::Protobuf.ReqEquipmentUpgrade.Parser, new[]{ "EquipType", "Type", "Currency" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionRoomUnlock), global::Protobuf.ReqExhibitionRoomUnlock.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqItemBuy), global::Protobuf.ReqItemBuy.Parser, new[]{ "ItemId", "ItemType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqVitalityUpdate), global::Protobuf.ReqVitalityUpdate.Parser, new[]{ "VitalityChangeValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEventLoginRewardInfo), global::Protobuf.ReqEventLoginRewardInfo.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEventLoginRewardCollect), global::Protobuf.ReqEventLoginRewardCollect.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqExhibitionRewardCollect), global::Protobuf.ReqExhibitionRewardCollect.Parser, new[]{ "ExhibitionId", "RewardType", "RoomId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqRankList), global::Protobuf.ReqRankList.Parser, new[]{ "RankType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqMissionRewardStatus), global::Protobuf.ReqMissionRewardStatus.Parser, new[]{ "TypeId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqMissionRewardCollect), global::Protobuf.ReqMissionRewardCollect.Parser, new[]{ "TypeId", "MissionId", "CollectType", "DeliveryEnabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqEventDailyStar), global::Protobuf.ReqEventDailyStar.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratory), global::Protobuf.ReqIncubationLaboratory.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratoryCollectEgg), global::Protobuf.ReqIncubationLaboratoryCollectEgg.Parser, new[]{ "WithAd" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratoryPutEgg), global::Protobuf.ReqIncubationLaboratoryPutEgg.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratoryUpdate), global::Protobuf.ReqIncubationLaboratoryUpdate.Parser, new[]{ "RemainingBattery", "Growth", "Temperature", "Radiation", "WaterQuality", "Nutrition" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratoryCollectFish), global::Protobuf.ReqIncubationLaboratoryCollectFish.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqIncubationLaboratorySpeedUp), global::Protobuf.ReqIncubationLaboratorySpeedUp.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqConfigQuery), global::Protobuf.ReqConfigQuery.Parser, new[]{ "Keys" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protobuf.ReqMissionList), global::Protobuf.ReqMissionList.Parser, null, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
