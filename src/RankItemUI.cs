/*
 * Fills one ranking row from a RankItem: rank, score, name, a crown for the top three, and a
 * background that marks the player's own row.
 */
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class RankItemUI : ObjectBase
{
    [SerializeField]
    private Text num;
    [SerializeField]
    private Text name;
    [SerializeField]
    private Image bg;
    [SerializeField]
    private Image hungguan;
    [SerializeField]
    private Text charm;
    [SerializeField]
    private Sprite[] bgSprites;

    public void Init(RankItem rank)
    {
        if (rank.Data.Rank < 4)
        {
            hungguan.gameObject.SetActive(true);
            // Ranks 1 to 3 map to crown sprites 0 to 2.
            hungguan.sprite = bgSprites[rank.Data.Rank - 1];
        }
        bool isLocal = rank.Human.Uuid == AquariumMainGame.Instance.UUId;
        // Sprite 4 marks the row whose uuid matches the local player, and sprite 3 is used for
        // every other row.
        bg.sprite = bgSprites[isLocal ? 4 : 3];
        charm.text = rank.Data.Score.ToString();
        num.text = rank.Data.Rank.ToString();
        name.text = rank.Human.Name;
    }
}
