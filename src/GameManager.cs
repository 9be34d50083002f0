/*
 * Shared singleton holding the selected character index as a plain int.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager> {

	public int characterSelectionIndex;
}
