/*
 * This class is empty; its only state is the enabled flag it inherits.
 */
using UnityEngine;
using System.Collections;

public class StartCountDownToAttack : MonoBehaviour {
}
