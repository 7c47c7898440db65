/*
 * Retracting obstacle that inherits all of its appear and disappear cycling from RetractObstacle.
 */
using UnityEngine;

public class Spikes : RetractObstacle
{
}
