using UnityEngine;

/// <summary>
/// The game's ads script. Nothing calls a member of it.
/// </summary>
public class GoogleMobileAds_Custom : MonoBehaviour {
}
