/*
 * Builds the items, with counts, that an exhibition still needs. It starts from the exhibition's
 * configured composition and subtracts what the player has already placed, dropping entries that
 * are used up.
 */
using System.Collections.Generic;
using Protobuf;

public class ExhibitionCompose
{
	public Dictionary<int, int> composes = new Dictionary<int, int>();

	public ExhibitionCompose()
	{
	}

	public ExhibitionCompose(int id)
	{
		composes.Clear();
		ExhibitionData exhibitionData = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(id);
		int num = 0;
		for (int i = 0; i < exhibitionData.compose.Length; i++)
		{
			int sn = exhibitionData.compose[i].sn;
			int value = exhibitionData.compose[i].value;
			num += value;
			// Add throws if the configured composition lists the same sn twice.
			composes.Add(sn, value);
		}
		// With no exhibition info for this id, the full configured composition is kept.
		ResExhibitionInfo exhibitionInfo = AquariumMainGame.Instance.GetExhibitionInfo(id);
		if (exhibitionInfo == null)
		{
			return;
		}
		int num2 = 0;
		for (int j = 0; j < exhibitionInfo.Items.Count; j++)
		{
			Protobuf.ExhibitionItem exhibitionItem = exhibitionInfo.Items[j];
			num2 += exhibitionItem.Num;
			// Placed items that are not in the composition are ignored.
			if (composes.ContainsKey(exhibitionItem.Id))
			{
				composes[exhibitionItem.Id] -= exhibitionItem.Num;
				// For example, needing 3 and having placed 5 leaves -2, so the entry is removed
				// instead of kept as a negative.
				if (composes[exhibitionItem.Id] <= 0)
				{
					composes.Remove(exhibitionItem.Id);
				}
			}
		}
	}
}
