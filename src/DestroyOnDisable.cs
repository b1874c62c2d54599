/*
 * Destroys its own GameObject whenever the component or its object is disabled.
 */
using UnityEngine;
using Google.Protobuf.Collections;
using Protobuf;
using DG.Tweening;
using UnityEngine.Events;

public class DestroyOnDisable : MonoBehaviour
{
	private void OnDisable()
	{
        Destroy(gameObject);
	}
}
