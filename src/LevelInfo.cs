/*
 * Holds one level's settings: a flag, its field object and a minimum time.
 */
using UnityEngine;
[System.Serializable]
public  class LevelInfo{
public  bool doesHull;

public  GameObject Field;

public  float MinHullTime;
}
