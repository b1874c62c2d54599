using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

public class SceneDropdown : Dropdown
{
    /// <summary>
    /// Suppresses the click sound when the value is set from a scene change rather than by the
    /// player.
    /// </summary>
    bool playSound;
    /// <summary>
    /// Language ids for the scene names; option index i maps to scene i + 1.
    /// </summary>
    private int[] sceneNames = new int[8] { 120, 121, 122, 123, 1524, 1525, 1526, 1527 };
    /// <summary>
    /// Fills the eight options and keeps the dropdown and D3SceneManager in sync both ways: picking
    /// option i shows scene i + 1, and a scene change sets the value.
    /// </summary>
    public void InitDroplist()
    {
        List<OptionData> list = new List<OptionData>();
        for (int i = 0; i < sceneNames.Length; i++)
        {
            list.Add(new OptionData(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(sceneNames[i])));
        }
        AddOptions(list);
        onValueChanged.AddListener((index) =>
            {
                if (playSound)
                {
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1f, false);
                }
                // Set after the check, so only changes after this one can play the sound until a
                // scene change clears the flag.
                playSound = true;
                SingleTonBase<D3SceneManager>.Instance.SetShowScene(index + 1);
            });
        // Only scenes 1 to 8 have an option; higher ids leave the value unchanged.
        if(SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID <= sceneNames.Length)
            value = SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID - 1;
        SingleTonBase<D3SceneManager>.Instance.OnSceneChanged += () =>
        {

            if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID <= sceneNames.Length)
            {
                playSound = false;
                value = SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID - 1;
            }    
        };
    }


    /// <summary>
    /// Counts items as the open list creates them, so it matches the 1-based scene of each option;
    /// reset when the list is destroyed so the next opening starts at 1.
    /// </summary>
    private int createId;
    protected override void DestroyDropdownList(GameObject dropdownList)
    {
        base.DestroyDropdownList(dropdownList);
        createId = 0;
    }
    protected override GameObject CreateDropdownList(GameObject template)
    {
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1f, false);

        GameObject go = base.CreateDropdownList(template);
        // Sorting order 700 draws the open list above canvases with a lower order.
        go.GetComponent<Canvas>().sortingOrder = 700;
        SingleTonBase<GuideManager>.Instance.CheckGuide();
        return go;
    }


    protected override DropdownItem CreateItem(DropdownItem itemTemplate)
    {
        DropdownItem dropdownItem = base.CreateItem(itemTemplate);
        createId++;

        // Example with RoomID 3: items 1 to 3 are selectable and labelled with their number, and
        // items 4 to 8 are disabled with a blank label.
        if (createId <= AquariumMainGame.Instance.RoomID)
        {
            dropdownItem.toggle.interactable = true;
            // Child index 3 of the toggle must hold the number Text.
            dropdownItem.toggle.transform.GetChild(3).GetComponent<Text>().text = createId <= AquariumMainGame.Instance.RoomID ? createId.ToString() : "";
        }
        else
        {
            dropdownItem.toggle.interactable = false;
            dropdownItem.toggle.transform.GetChild(3).GetComponent<Text>().text = createId <= AquariumMainGame.Instance.RoomID ? createId.ToString() : "";
        }




        // The setter on SceneLabelItem refreshes that item's coin count at once.
        dropdownItem.GetComponent<SceneLabelItem>().SceneId = createId;

        return dropdownItem;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
