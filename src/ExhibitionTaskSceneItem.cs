/*
 * Each time it is enabled, marks its roomId as unlocked, next or locked against
 * AquariumMainGame.Instance.RoomID and shows the room's localized name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExhibitionTaskSceneItem : MonoBehaviour
{
	[SerializeField]
	private Text nameText;

	[SerializeField]
	private GameObject gob_unlock;

	[SerializeField]
	private GameObject gob_next;

    [SerializeField]
	private GameObject gob_lock;

	[SerializeField]
	private int roomId;
	void OnEnable()
	{
		// With RoomID 3, roomId 3 or lower is unlocked, 4 is next, and 5 or higher is locked.
		if (roomId <= AquariumMainGame.Instance.RoomID)
		{
			gob_unlock.SetActive(true);
			gob_next.SetActive(false);
            // gob_lock and nameText are optional; Unity's object test skips them when they are
            // unassigned.
            if(gob_lock)
            {
                gob_lock.SetActive(false);
            }
		}
		else if (roomId == (AquariumMainGame.Instance.RoomID + 1))
		{
			gob_next.SetActive(true);
			gob_unlock.SetActive(false);
            if(gob_lock)
            {
                gob_lock.SetActive(false);
            }
		}
		else
		{
			gob_unlock.SetActive(false);
			gob_next.SetActive(false);
            if(gob_lock)
            {
                gob_lock.SetActive(true);
            }
		}

        if(nameText)
        {
            nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(DataManagerBase<RoomDataManager,RoomVO>.Instance.GetRoomData(roomId).name);
        }
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
