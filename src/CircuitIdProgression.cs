using UnityEngine;

/// <summary>
/// Callers only switch this component on and off.
/// </summary>
public class CircuitIdProgression : MonoBehaviour {
}
