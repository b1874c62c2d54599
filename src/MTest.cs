/*
 * Gives the skinned renderer its own material copy in Start and sets a shader float on it by
 * property name.
 */
using System.Collections.Generic;
using UnityEngine;

public class MTest : MonoBehaviour {
    public SkinnedMeshRenderer m;
    // Use this for initialization
    void Start () {
        m.material = new Material(m.material);
        m.material.SetFloat("Vector1_B0C14A37", 1);
        TestParams(new int[] { 1,23});
    }

    void TestParams(params int[] param)
    {
    }
    void mx()
    {
        List<System.Action> list = new List<System.Action>();
        for (int i = 0; i < 5; i++)
        {
            // All the lambdas capture the same loop variable, so each prints 5 when invoked after
            // the loop.
            System.Action action = () => System.Console.WriteLine(i);
            list.Add(action);
        }

        foreach (System.Action item in list)
        {
            item();
        }
    }
}
