// Stands in for the AI asset's components that activerun switches on and off; they have no members
// of their own.
using UnityEngine;

public class FreeAI : MonoBehaviour { }
public class DistanceActive : MonoBehaviour { }
public class AICount : MonoBehaviour { }
