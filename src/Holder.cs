/*
 * Shared enums that choose behavior in MovingObstacle (Directionn), ObstacleEffect (Effect) and
 * RandomLocation (SetModelLevel).
 */
using UnityEngine;

[System.Serializable]
public enum Directionn
{
    Left,
    Right,
    LeftRight
}

public enum ElemenType
{
    Water,
    Fire,
    Air,
    Earth,
    Zonk
}
public enum Effect
{
    Bom,
    Listrik,
    Air
}
public enum SetModelLevel
{
    RandomOnlyOnce,RandomTwice,NoRandom
}
