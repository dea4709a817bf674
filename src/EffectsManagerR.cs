using UnityEngine;

/// <summary>
/// The match's effects holder on the "Games" object; GamePlayR keeps a handle to it.
/// </summary>
public class EffectsManagerR : MonoBehaviour
{
}
