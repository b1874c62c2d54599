/*
 * Tracks how many of each fish item are still needed. With dataClass false, the constructor seeds
 * the counts from the stage's unlock requirements minus what the bag already holds. AddTargetFish
 * adds a need, and RemoveComposeNeedFish records a catch by decrementing the count, sending a
 * one-item bag update and logging analytics. IsComposeNeed reports whether a positive count
 * remains.
 */
using System.Collections.Generic;
using Protobuf;

public class FishingData
{
	public int roomID;

	public Dictionary<int, int> composes = new Dictionary<int, int>();

	public FishingData(int stageId, bool dataClass = true)
	{
		composes.Clear();
		if (!dataClass)
		{
			StageData stageData = DataManagerBase<StageDataManager, StageVO>.Instance.GetStageData(stageId);
			for (int i = 0; i < stageData.unlockStage.Length; i++)
			{
				int bagItemNum = AquariumMainGame.Instance.GameBaginfo.GetBagItemNum(1, stageData.unlockStage[i].sn);
				// The value can be zero or negative when the bag already holds enough. For
				// example, needing 5 while holding 7 stores -2, which IsComposeNeed treats as not
				// needed.
				int value = stageData.unlockStage[i].value - bagItemNum;
				composes.Add(stageData.unlockStage[i].sn, value);
			}
		}
	}

	public void AddTargetFish(int fishItemId)
	{
		if (composes.ContainsKey(fishItemId))
		{
			composes[fishItemId]++;
		}
		else
		{
			composes.Add(fishItemId, 1);
		}
	}

	public void RemoveComposeNeedFish(int fishId)
	{
		if (composes.ContainsKey(fishId))
		{
			// The count is decremented even when it is already at or below zero, so the bag update
			// and analytics fire for every catch of a listed fish.
			composes[fishId]--;
			SendBagUpData(fishId);
			TalkingDataGameAnalyticsSDK.CatchTargetFishCount(fishId);
		}
	}

	private void SendBagUpData(int fishId)
	{
		ReqBagItemUpdate protoData = new ReqBagItemUpdate
		{
			ItemId = fishId,
			ItemSum = 1,
			BagType = 1
		};
		// The response callback is empty, so the local count is never reconciled with the server's
		// reply.
		AquariumMainGame.Instance.RequestBagItemUpdate(protoData, delegate
		{
		});
	}

	public bool IsComposeNeed(int fishId)
	{
		if (composes.ContainsKey(fishId) && composes[fishId] > 0)
		{
			return true;
		}
		return false;
	}
}
