/*
 * Holds only a public player transform reference and has no behaviour.
 */
using UnityEngine;
using System.Collections;

public class MapCanvasController : MonoBehaviour {

	public Transform playerTransform;
}
