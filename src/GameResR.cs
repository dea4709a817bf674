using UnityEngine;

/// <summary>
/// The match's prefabs on the "Games" object, handed by GamePlayR to the managers.
/// </summary>
public class GameResR : MonoBehaviour
{
	/// <summary>
	/// One prefab for each weapon, in the order of the weapon list.
	/// </summary>
	public GameObject[] weapons;
	/// <summary>
	/// One prefab for each map, in the order of the map list.
	/// </summary>
	public GameObject[] maps;
	public GameObject decoy;
}
