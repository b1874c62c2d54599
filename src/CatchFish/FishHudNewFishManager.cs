/*
 * Keeps, per user id, the list of fish group ids already shown, stored as JSON in PlayerPrefs. The
 * constructor clears that list once per device, guarded by a flag key, and then loads it.
 * NewFishToOld adds ids and writes the whole list back. The stage queries count or collect the
 * stored groups whose stage matches.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace CatchFish
{
    public class FishHudNewFishManager
    {
        private const string Key_FishHadShown = "Key_FishHadShown";
        /// <summary>
        /// Once this flag reads "true", the constructor never clears the list again.
        /// </summary>
        private const string Key_DELETE_FishHadShown = "202011132034HadDeletedLocalData";
        private int stageIdCache = 0;
        private int allCountCache = 0;
        private int countCache = 0;
        private List<int> fishHadShownList = new List<int>();

        public FishHudNewFishManager()
        {
            if (PlayerPrefs.GetString(Key_DELETE_FishHadShown, "false") == "false")
            {
                Debug.Log("DELETE NEW FISH DATA!");
                PlayerPrefs.SetString(Key_DELETE_FishHadShown, "true");
                // Only the current user's key is cleared; lists stored under other user ids are
                // left as they are.
                PlayerPrefs.SetString(Key_FishHadShown + AquariumMainGame.Instance.UUId, "");
            }
            var aa = PlayerPrefs.GetString(Key_FishHadShown + AquariumMainGame.Instance.UUId);
            if (!string.IsNullOrEmpty(aa))
            {
                fishHadShownList = JsonUtility.FromJson<JsonUtilityListSerializationHelper<int>>(aa).ToList();
            }
        }

        public bool IsNewFish(int _fishGroupId)
        {
            if (!fishHadShownList.Contains(_fishGroupId))
            {
                return true;
            }
            return false;
        }

        public void NewFishToOld(int _fishGroupId)
        {
            // Duplicate ids are ignored, so the list only grows and never repeats an id.
            if (!fishHadShownList.Contains(_fishGroupId))
            {
                fishHadShownList.Add(_fishGroupId);
                PlayerPrefs.SetString(Key_FishHadShown + AquariumMainGame.Instance.UUId, JsonUtility.ToJson(new JsonUtilityListSerializationHelper<int>(fishHadShownList)));
            }
        }

        public List<int> GetHadCatchedFishGroupList(int stageId)
        {
            var fishGroupList = new List<int>();
            for (int i = 0; i < fishHadShownList.Count; i++)
            {
                var groupdata = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetFishGroupData(fishHadShownList[i]);
                if (groupdata != null)
                    if (groupdata.stage == stageId || groupdata.stage == stageId + 100)
                        fishGroupList.Add(fishHadShownList[i]);
            }
            return fishGroupList;
        }

        public int GetCatchedFishStageCount(int stageId)
        {
            // The cache holds while the stage and the list length are unchanged; since ids are
            // only ever added, a new length means new data. Example: two calls for stage 2 with 5
            // stored ids reuse the count, and after a sixth id is added the loop runs again.
            if (stageIdCache == stageId && allCountCache == fishHadShownList.Count)
                return countCache;
            var count = 0;
            for (int i = 0; i < fishHadShownList.Count; i++)
            {
                var groupdata = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetFishGroupData(fishHadShownList[i]);
                if (groupdata != null)
                    if (groupdata.stage == stageId || groupdata.stage == stageId + 100)
                        count++;
            }
            allCountCache = fishHadShownList.Count;
            countCache = count;
            stageIdCache = stageId;
            return count;
        }
    }

}
