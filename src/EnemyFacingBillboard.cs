/*
 * Holds only a public camera object reference and has no behaviour.
 */
using UnityEngine;
using System.Collections;

public class EnemyFacingBillboard : MonoBehaviour {

	public GameObject m_Camera;
}
