/*
 * Holds the player objects in a public array, which the example fills with one player.
 */
using UnityEngine;

public class QuestManager : MonoBehaviour {
	public GameObject[] players;
}
