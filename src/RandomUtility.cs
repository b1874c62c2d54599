/*
 * Weighted random selection: each overload builds running weight totals and picks the first index
 * whose total exceeds a uniform draw from 0 up to the total minus one.
 */
using System.Collections.Generic;
using UnityEngine;

public static class  RandomUtility
{
    public static int GetWeightRandomValue(this int[][] weightData)
    {
        int totalWeight = 0;
        List<int> sn = new List<int>();
        List<int> weight = new List<int>();
        for (int i = 0; i < weightData.Length; i++)
        {
            int[] cell = weightData[i];
            // Cells with weight 0 or less are dropped. For [[10,1],[20,0],[30,3]] the totals are
            // [1,4], so a draw of 0 gives 10 and draws 1 to 3 give 30.
            if (cell[1] >0)
            {
                sn.Add(cell[0]);
                totalWeight += cell[1];
                weight.Add(totalWeight);
            }
        }
        int weightIndex = GetWeightRandomValue(totalWeight, weight);
        return sn[weightIndex];
    }

    public static int GetWeightRandomValue(this int[] weightData)
    {
        int totalWeight = 0;
        List<int> weight = new List<int>();
        for (int i = 0; i < weightData.Length; i++)
        {
            int cell = weightData[i];
            totalWeight += cell;
            weight.Add(totalWeight);
        }
        return GetWeightRandomValue(totalWeight, weight);
    }
    public static int GetWeightRandomValue(int max, List<int> weightList)
    {
        int randomValue = UnityEngine.Random.Range(0, max);
        for (int i = 0; i < weightList.Count; i++)
        {
            if (randomValue < weightList[i])
            {
                randomValue = i;
                break;
            }
        }
        return randomValue;
    }
    /// <summary>
    /// weightList must already hold running totals, as the other overloads build them.
    /// </summary>
    public static int GetWeightRandomValue(int max, int[] weightList)
    {
        List<int> weight = new List<int>(weightList);
        return GetWeightRandomValue(max, weight);
    }
}
