// Stand-in for the game-services (sign-in) manager: the game only holds a reference to it.
using UnityEngine;

public class GameServicesManager : MonoBehaviour { }
