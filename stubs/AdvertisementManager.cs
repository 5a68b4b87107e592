// Stand-in for the game's ad plug-in component: no ads are shown here; the game only switches it on and off.
using UnityEngine;

public class AdvertisementManager : MonoBehaviour
{
}
